using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Start-up's rules (Program.Main and Initialize): the printer-address history, the settings reset when another printer
    /// is connected, and the message file the language setting picks. Files are those of the working directory, as the
    /// program uses them; each test puts back what it found.
    /// </summary>
    public class StartupTests
    {
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        private static T WithFileKept<T>(string i_file, System.Func<T> i_test)
        {
            // Null means the file did not exist, and it is then deleted on the way out.
            byte[] kept = File.Exists(i_file) ? File.ReadAllBytes(i_file) : null;
            try
            {
                return i_test();
            }
            finally
            {
                if (null == kept) { File.Delete(i_file); } else { File.WriteAllBytes(i_file, kept); }
            }
        }

        private static void AddIPAddressHistory(string i_address)
        {
            // Private method found by name: renaming it makes GetMethod return null and the test
            // fail at Invoke.
            typeof(Program).GetMethod("addIPAddressHistory", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { i_address });
        }

        [Fact]
        public void AddressHistoryKeepsTheTenNewestFirst()
        {
            List<string> history = WithFileKept("iphistory.txt", () =>
            {
                // Start from an empty history, or older entries would shift the expected order.
                File.Delete("iphistory.txt");
                for (int i = 1; i <= 12; i++)
                {
                    AddIPAddressHistory("192.168.0." + i);
                }
                // After twelve additions the list holds .12 down to .3; re-adding .5 takes it from
                // the middle, so .3 stays and nothing appears twice.
                AddIPAddressHistory("192.168.0.5");     // used again: moves to the front, not twice
                return new SearchHistory().readHistoryDataFromFile("iphistory.txt");
            });

            Assert.Equal(new[] { "192.168.0.5", "192.168.0.12", "192.168.0.11", "192.168.0.10", "192.168.0.9",
                                 "192.168.0.8", "192.168.0.7", "192.168.0.6", "192.168.0.4", "192.168.0.3" }, history);
        }

        [Fact]
        public void AddressDialogOffersTheHistoryAndResolvesHostNames()
        {
            WithFileKept("iphistory.txt", () =>
            {
                new SearchHistory().writeHistoryDataToFile("iphistory.txt", new List<string> { "localhost", "10.0.0.7" });
                using (var dialog = new FrmIPAddressInput())
                {
                    // the newest entry is chosen and resolved, as a restart uses it without showing the dialog
                    Assert.Equal("localhost", dialog.hostName);
                    // The expected value is the IPv4 loopback address.
                    Assert.Equal(System.Net.IPAddress.Loopback, dialog.engineIPAddr);

                    typeof(FrmIPAddressInput).GetMethod("ResolveAddress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dialog, new object[] { "no-such-printer.invalid" });
                    Assert.Null(dialog.engineIPAddr);       // Main shows the network-error screen for this
                }
                return 0;
            });
        }

        [Fact]
        public void SettingsAreResetWhenAnotherPrinterIsConnected()
        {
            var setting = new Setting();
            string[] files = { "EngineInfo.csv", "MediaInInputtrayInfo.csv", "InputtrayLockedInfo.csv", "sortList.csv" };
            // Each file is kept the same way; null means absent, so the finally block deletes it.
            var kept = files.ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
            try
            {
                // the printer connected last time: same device and serial, the settings stay
                File.WriteAllText("EngineInfo.csv", m_printer.Engine.State.DeviceName + ",x," + m_printer.Engine.State.SerialNumber + "\r\n");
                File.WriteAllText("sortList.csv", "kept");
                // False means nothing was reset for the same device and serial.
                Assert.False(setting.initSettingInfoFile());
                Assert.True(File.Exists("sortList.csv"));

                // another printer of the same model (other serial): the tray memories and the sort settings go
                File.WriteAllText("EngineInfo.csv", m_printer.Engine.State.DeviceName + ",x,OTHER0001\r\n");
                // These tray files are written only so that their deletion shows the reset took
                // place.
                File.WriteAllText("MediaInInputtrayInfo.csv", "161,False,1,1\r\n");
                File.WriteAllText("InputtrayLockedInfo.csv", "161,True\r\n");
                Assert.True(setting.initSettingInfoFile());
                Assert.False(File.Exists("sortList.csv"));
                Assert.False(File.Exists("MediaInInputtrayInfo.csv"));
                Assert.False(File.Exists("InputtrayLockedInfo.csv"));

                // EngineInfo.csv now names the connected printer
                Assert.Equal(m_printer.Engine.State.DeviceName, setting.getEngineInfoFromEngineInfoFile());
                Assert.Equal(m_printer.Engine.State.SerialNumber, setting.getSerialNumberFromEngineInfoFile());
            }
            finally
            {
                foreach (var f in kept)
                {
                    if (null == f.Value) { File.Delete(f.Key); } else { File.WriteAllBytes(f.Key, f.Value); }
                }
            }
        }

        [Fact]
        public void LanguageSettingPicksItsMessageFile()
        {
            var setting = new Setting();
            var localize = new Localize();
            var cf = new CommonFunctions();
            try
            {
                // The helper needs a result, so the body returns a dummy 0.
                WithFileKept("Setting.csv", () =>
                {
                    // no Language key: German (0)
                    File.WriteAllText("Setting.csv", "InchMm,True\r\n");
                    Assert.Equal(0, setting.getLanguageSetting());

                    setting.updateSettingFile("Language", "5", "Setting.csv");
                    Assert.Equal(5, setting.getLanguageSetting());
                    return 0;
                });

                // every language the settings offer has its file with the program's messages (Japanese reads Source)
                foreach (string lang in new[] { "de", "en", "es", "fr", "it", "ja", "tw", "cn", "ko" })
                {
                    // Localize fills its path only once, so the template is put back before each
                    // language is loaded.
                    ResetLocalizePath();
                    localize.InitLocalize(lang);
                    string title = cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
                    // A message starting with "#" is taken to mean the ID was not found in that
                    // language's file.
                    Assert.False(title.StartsWith("#"), lang + ": " + title);
                }
            }
            finally
            {
                ResetLocalizePath();
                // Leave English loaded so later tests in the same process get readable messages.
                localize.InitLocalize("en");
            }
        }

        /// <summary>Localize fills its path template once per process (the program starts once); tests load several files.</summary>
        private static void ResetLocalizePath()
        {
            typeof(Localize).GetField("filepath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, "Resources\\xx\\Media Librarian.xml");
        }
    }
}
