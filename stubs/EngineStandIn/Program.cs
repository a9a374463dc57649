// Stand-in for the printer (engine). Not part of MediaConcierge: a console program that plays the printer on
// 127.0.0.1 so the program can run and be tested on a machine without one.
//
//   mono EngineStandIn.exe [--device NAME] [--admin ID:PASSWORD] [--port N] [--bind ADDRESS] [--data engine.xml]
//
// It serves CPCA (TCP and UDP on one port), sends CPCA events and APEX packets, serves the TUIF ports, and reads
// commands from stdin (type "help").
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using CpcaWrapper;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace EngineStandIn
{
    public static class Program
    {
        private const string HELP =
@"commands (a tray is its ID on the main screen, e.g. 101, or its tray number):
  show                     trays, assignments, registered notification profiles
  state <tray> <n>         set the tray state (1 normal, 2 empty, 7 open, 10 standby, 13 locked/printing, 18 guide error) -> event 185
  linger <tray> <n>        set the remaining paper (0, 25, 50, 100, 254) -> event 185
  open <tray>              open the tray as method 175 does (closes after the open time) -> events 185
  param <localId> <i> <v>  set EngineParameters2[i] of a medium (e.g. an auto-adjust result) -> event 197 + APEX 849
  event197                 send event 197 (media library changed)
  apex <849|1281>          send an APEX packet (849 media library updated, 1281 session disconnect)
  job-end                  push TUIF status 2010 JobTrg 0 (printing finished)
  job-result <n>           ComResult of the next TUIF jobs (0 ok, 1 chart print error)
  sensor-error [0|1]       push TUIF status 2634 CisSensorSts (default 1 = CIS error)
  help, quit";

        public static int Main(string[] args)
        {
            string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine.xml");
            string device = null;
            string admin = null;
            IPAddress bind = IPAddress.Loopback;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--device": device = value; i++; break;
                    case "--admin": admin = value; i++; break;
                    case "--port": CpcaPacket.Port = int.Parse(value); i++; break;
                    case "--bind": bind = IPAddress.Parse(value); i++; break;
                    case "--data": dataPath = value; i++; break;
                    default:
                        Console.Error.WriteLine("usage: EngineStandIn.exe [--device NAME] [--admin ID:PASSWORD] [--port N] [--bind ADDRESS] [--data FILE]");
                        return 2;
                }
            }

            EngineState state = EngineState.Load(dataPath);
            if (null != device)
            {
                state.DeviceName = device;
            }
            if (null != admin)
            {
                int colon = admin.IndexOf(':');
                state.AdminId = uint.Parse(admin.Substring(0, colon));
                state.AdminPassword = admin.Substring(colon + 1);
            }

            var engine = new Engine(state);
            var tuif = new TuifServer(bind, engine);
            new CpcaServer(engine, bind, CpcaPacket.Port).Start();
            tuif.Start();
            int miraPort;
            new MiraServer(bind, int.TryParse(ConfigurationManager.AppSettings["MiRAPort"], out miraPort) ? miraPort : MiraServer.DEFAULT_PORT).Start();
            Engine.Log("device {0}, serial {1}, {2} trays, admin {3}; data {4}", state.DeviceName, state.SerialNumber,
                       state.Trays.Count, null == state.AdminPassword ? "none" : state.AdminId.ToString(), dataPath);
            Engine.Log("ready (type help)");

            string line;
            while (null != (line = Console.ReadLine()))
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (0 == words.Length)
                {
                    continue;
                }
                if ("quit" == words[0] || "exit" == words[0])
                {
                    break;
                }
                try
                {
                    lock (state.Lock)
                    {
                        Command(engine, tuif, words);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: {0}", e.Message);
                }
            }
            // 標準入力が閉じても(バックグラウンド起動)サーバーは動かし続ける
            if (null == line)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private static void Command(Engine i_engine, TuifServer i_tuif, string[] i_words)
        {
            EngineState state = i_engine.State;
            switch (i_words[0])
            {
                case "show":
                    foreach (var t in state.Trays)
                    {
                        Console.WriteLine("  tray {0,3} (no. {1,2}) {2,-22} state {3,2} linger {4,3} size {5} {6}x{7} -> {8}",
                            t.Alias, t.Number, t.Name, t.State, t.Linger, t.PaperSize, t.Width, t.Height,
                            null == t.Assigned ? "(not assigned)" : string.Format("{0}/{1} {2}", t.Assigned.LocalId, t.Assigned.OriginalId, t.Assigned.Name));
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        Console.WriteLine("  library type{0}: {1}", i + 1, string.Join(", ", state.Libraries[i].Select(m => m.LocalId + "/" + m.OriginalId + " " + m.Name)));
                    }
                    foreach (var p in state.Profiles)
                    {
                        Console.WriteLine("  notification profile -> {0}", p.IpEndPoint);
                    }
                    break;
                case "state":
                    i_engine.SetTrayState(Tray(state, i_words[1]), byte.Parse(i_words[2]));
                    break;
                case "linger":
                    i_engine.SetLinger(Tray(state, i_words[1]), byte.Parse(i_words[2]));
                    break;
                case "open":
                    i_engine.OpenTray(Tray(state, i_words[1]));
                    break;
                case "param":
                    {
                        ushort localId = ushort.Parse(i_words[1]);
                        int index = int.Parse(i_words[2]);
                        short value = short.Parse(i_words[3]);
                        Medium medium = state.FindMedium(localId);
                        if (null == medium)
                        {
                            throw new ArgumentException("no medium " + localId);
                        }
                        while (medium.Parameters2.Count <= index)
                        {
                            medium.Parameters2.Add(0);
                        }
                        medium.Parameters2[index] = value;
                        foreach (var t in state.Trays.Where(t => null != t.Assigned && t.Assigned.LocalId == localId && t.Assigned.OriginalId == medium.OriginalId))
                        {
                            t.Assigned = medium.Clone();
                        }
                        Engine.Log("medium {0}: EngineParameters2[{1}] = {2}", localId, index, value);
                        i_engine.SendLibraryChanged();
                        break;
                    }
                case "event197":
                    i_engine.SendEvents(new[] { (Selnevel.PelneNex.Protocol.Cpca.Attribute.CpcaAttribute)new CpcaEvent00197_ReportMediumLibraryChanged() });
                    break;
                case "apex":
                    i_engine.SendApex(ushort.Parse(i_words[1]));
                    break;
                case "job-end":
                    i_tuif.PushStatus(TuifServer.STATUS_JOB_TRIGGER, 0);
                    break;
                case "job-result":
                    i_tuif.JobResult = ushort.Parse(i_words[1]);
                    break;
                case "sensor-error":
                    i_tuif.SensorStatus = i_words.Length > 1 ? ushort.Parse(i_words[1]) : (ushort)1;
                    i_tuif.PushStatus(TuifServer.STATUS_SENSING_UNIT, i_tuif.SensorStatus);
                    break;
                case "help":
                    Console.WriteLine(HELP);
                    break;
                default:
                    Console.WriteLine("unknown command (type help)");
                    break;
            }
        }

        private static Tray Tray(EngineState i_state, string i_word)
        {
            Tray tray = i_state.FindTray(int.Parse(i_word));
            if (null == tray)
            {
                throw new ArgumentException("no tray " + i_word);
            }
            return tray;
        }
    }
}
