/*
 * Per-user settings that remember the size and location of FrmAdjHint. Values are reached through
 * the shared Default instance and stored by key in the ApplicationSettingsBase indexer. Both
 * default to "0, 0", meaning an empty size at the origin.
 */
namespace MediaConcierge.Properties {
    
    
    /// <summary>
    ///   ユーザー設定 (FrmAdjHint の表示位置と大きさを記憶する)
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that indexer access through Default is
        /// serialized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, so the value is written back per user only when Save is called on the
        /// settings object.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size FrmAdjHintSize {
            get {
                // The indexer returns object, and the "0, 0" default string is converted to
                // Size(0, 0) before this cast.
                return ((global::System.Drawing.Size)(this["FrmAdjHintSize"]));
            }
            set {
                // Changes stay in memory until the settings are saved.
                this["FrmAdjHintSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FrmAdjHintLocation {
            get {
                // Unsaved, this returns Point(0, 0), the top-left of the screen.
                return ((global::System.Drawing.Point)(this["FrmAdjHintLocation"]));
            }
            set {
                this["FrmAdjHintLocation"] = value;
            }
        }
    }
}
