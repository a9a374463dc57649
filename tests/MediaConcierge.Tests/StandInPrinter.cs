using System;
using System.IO;
using System.Net;
using EngineStandIn;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// The engine stand-in (stubs/EngineStandIn) started once in this process on 127.0.0.1, loaded from its engine.xml
    /// (administrator 1234 / "5678"), with the program's engine address and message catalog set as Program.Main sets them.
    /// Its listeners use the fixed ports (CPCA, TUIF 20000/20010, MiRA), so the tests do not run in parallel.
    /// </summary>
    public sealed class StandInPrinter
    {
        private static readonly Lazy<StandInPrinter> s_instance = new Lazy<StandInPrinter>(() => new StandInPrinter());

        public static StandInPrinter Instance
        {
            get { return s_instance.Value; }
        }

        public readonly IPAddress Address = IPAddress.Loopback;
        public readonly Engine Engine;
        public readonly TuifServer Tuif;

        private StandInPrinter()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            EngineState state = EngineState.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine.xml"));
            state.AdminId = 1234;
            state.AdminPassword = "5678";
            Engine = new Engine(state);
            new CpcaServer(Engine, Address, CpcaPacket.Port).Start();
            Tuif = new TuifServer(Address, Engine);
            Tuif.Start();
            new MiraServer(Address, MiraServer.DEFAULT_PORT).Start();
            new CommonFunctions().setEngineIpAddress(Address);
            new Localize().InitLocalize("en");
            // the media library and the tray list, read once as InitAsync does at start
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.mediaListVM.initialzieMediaLibraryInfo();
            mainViewModel.inputTrayListVM.initializeInputTrayInfo();
        }

        /// <summary>
        /// Re-reads the printer's library, tray assignments, paper sizes and states into the program's lists, as the main
        /// window does when the printer reports a change.
        /// </summary>
        public void Refresh()
        {
            new MediaListViewModel().getInstanceMediaCatalogType2().updateType2MediaCatalogByMediaLib();
            InputTrayList trays = new InputTrayListViewModel().getInstanceInputTrayList();
            trays.updateAssignedMediaInfo();
            trays.updateInputTrayPaperSizeInfo();
            trays.UpdateInputTrayState();
        }

        public EngineStandIn.Tray Tray(byte i_alias)
        {
            return Engine.State.Trays.Find(t => t.Alias == i_alias);
        }
    }
}
