// Stand-in for the printer (engine): the device state held in memory, loaded at start from engine.xml.
// It is not part of MediaConcierge; it only plays the printer on 127.0.0.1 for the program and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml;
using CpcaWrapper;

namespace EngineStandIn
{
    /// <summary>
    /// 給紙トレイ(1トレイ = 1別名)の状態です。
    /// </summary>
    public class Tray
    {
        public byte Number;          // TrayNumber (CPCA)
        public byte Alias;           // 別名 = 画面のトレイID (7, 101-103, 141, 142, 161-166, 194, 196, 197, 212)
        public string Name;
        public byte Type;
        public byte TrayOrientation;
        public uint Capacity;
        public byte State;           // 1 NORMAL, 2 EMPTY, 7 OPEN, 10 STANDBY, 13 LOCKED, 18 GUIDE_ERR
        public uint ErrorDetail;
        public byte Linger;          // 残量 (0/25/50/100, 254)
        public byte MediumType;
        public byte MediumColor;
        public ushort PaperSize;     // CpcaID.MediumSize
        public uint Width;           // 0.1mm
        public uint Height;          // 0.1mm
        public byte Unit;
        public byte Orientation;
        public byte DetectLevel;
        public Medium Assigned;      // 2425 (null = 未割当)
    }

    /// <summary>
    /// メディアライブラリの1メディア(MediumLibrary3)です。
    /// </summary>
    public class Medium
    {
        public ushort LocalId;
        public ushort OriginalId;
        public string Name;
        public List<short> Parameters1 = new List<short>();   // 12個以上: 坪量, 表面性, 形状, 色, サイズ, 幅, 長さ, 方向, 隙間, 裏面, 封筒フラップ, 予備
        public List<short> Parameters2 = new List<short>();   // 調整値

        public Medium Clone()
        {
            return new Medium
            {
                LocalId = LocalId,
                OriginalId = OriginalId,
                Name = Name,
                Parameters1 = new List<short>(Parameters1),
                Parameters2 = new List<short>(Parameters2)
            };
        }

        public static Medium FromStruct(CpcaStructMediumLibrary3 i_struct)
        {
            var medium = new Medium
            {
                LocalId = i_struct.Medium.LocalID,
                OriginalId = i_struct.Medium.OriginalID,
                Name = Cpca.GetText(i_struct.BrandName)
            };
            for (int i = 0; i < i_struct.EngineParameters1ListCount; i++)
            {
                medium.Parameters1.Add(i_struct.EngineParameters1ListAt(i));
            }
            for (int i = 0; i < i_struct.EngineParameters2ListCount; i++)
            {
                medium.Parameters2.Add(i_struct.EngineParameters2ListAt(i));
            }
            return medium;
        }

        public CpcaStructMediumLibrary3 ToStruct()
        {
            var st = new CpcaStructMediumLibrary3();
            st.Medium.LocalID = LocalId;
            st.Medium.OriginalID = OriginalId;
            Cpca.SetText(st.BrandName, Name);
            foreach (short p in Parameters1)
            {
                st.EngineParameters1ListAdd(p);
            }
            foreach (short p in Parameters2)
            {
                st.EngineParameters2ListAdd(p);
            }
            return st;
        }
    }

    /// <summary>
    /// 給紙ユニット(2315) / フィニッシャーユニット(2297)です。
    /// </summary>
    public class Unit
    {
        public byte Number;
        public string Name;
        public byte Type;
        public byte TypeOption;
        public List<byte> Members = new List<byte>();   // 給紙トレイ群 / 排紙ビン群
    }

    /// <summary>
    /// エンジンの状態全体です。全アクセスは Lock で排他します。
    /// </summary>
    public class EngineState
    {
        public readonly object Lock = new object();

        public string DeviceName;
        public string SerialNumber;
        public bool AdminRegistered;
        public uint AdminId;           // コマンドラインの管理者 (--admin ID:PASSWORD)
        public string AdminPassword;
        public int OpenSeconds = 5;    // トレイオープンから閉じるまでの秒数

        public List<Tray> Trays = new List<Tray>();
        public List<Medium>[] Libraries = { new List<Medium>(), new List<Medium>(), new List<Medium>() };   // Type1/2/3 (350/351/352)
        public List<Unit> FeedingUnits = new List<Unit>();
        public List<Unit> FinisherUnits = new List<Unit>();

        // 通知先 (SetListElement 2 で登録されたプロファイル)
        public List<CpcaStructNotificationProfile> Profiles = new List<CpcaStructNotificationProfile>();

        public static EngineState Load(string i_path)
        {
            var doc = new XmlDocument();
            doc.Load(i_path);
            XmlElement root = doc.DocumentElement;
            var state = new EngineState
            {
                DeviceName = root.GetAttribute("deviceName"),
                SerialNumber = root.GetAttribute("serialNumber"),
                AdminRegistered = Bool(root.GetAttribute("adminRegistered")),
            };
            if (root.HasAttribute("openSeconds"))
            {
                state.OpenSeconds = int.Parse(root.GetAttribute("openSeconds"));
            }

            foreach (XmlElement e in root.SelectNodes("library"))
            {
                int type = int.Parse(e.GetAttribute("type"));
                foreach (XmlElement m in e.SelectNodes("medium"))
                {
                    var medium = new Medium
                    {
                        LocalId = ushort.Parse(m.GetAttribute("localId")),
                        OriginalId = ushort.Parse(m.GetAttribute("originalId")),
                        Name = m.GetAttribute("name"),
                        Parameters1 = Shorts(m.GetAttribute("p1")),
                        Parameters2 = Shorts(m.GetAttribute("p2")),
                    };
                    int count = m.HasAttribute("p2count") ? int.Parse(m.GetAttribute("p2count")) : 0;
                    short engine;
                    bool known = MediaConcierge.MediaParamConst.DeviceListTable.TryGetValue(state.DeviceName, out engine);
                    while (medium.Parameters2.Count < count)
                    {
                        // 調整値の既定値 (画像位置の台形・直角などは0でない)
                        int slot = medium.Parameters2.Count;
                        medium.Parameters2.Add(known && slot < MediaConcierge.MediaParamConst.DEFAULT_VALUES.GetLength(0) ? MediaConcierge.MediaParamConst.DEFAULT_VALUES[slot, engine] : (short)0);
                    }
                    state.Libraries[type - 1].Add(medium);
                }
            }

            foreach (XmlElement e in root.SelectNodes("tray"))
            {
                var tray = new Tray
                {
                    Number = Byte(e, "number", 0),
                    Alias = Byte(e, "alias", 0),
                    Name = e.GetAttribute("name"),
                    Type = Byte(e, "type", 0),
                    TrayOrientation = Byte(e, "trayOrientation", 0),
                    Capacity = UInt(e, "capacity", 0),
                    State = Byte(e, "state", 1),
                    Linger = Byte(e, "linger", 100),
                    MediumType = Byte(e, "mediumType", 0),
                    MediumColor = Byte(e, "mediumColor", 0),
                    PaperSize = (ushort)UInt(e, "size", 0),
                    Width = UInt(e, "width", 0),
                    Height = UInt(e, "height", 0),
                    Unit = Byte(e, "unit", 0),
                    Orientation = Byte(e, "orientation", 0),
                    DetectLevel = Byte(e, "detectLevel", 0),
                };
                if (e.HasAttribute("assigned"))
                {
                    // "localId/originalId" をライブラリから探す
                    string[] ids = e.GetAttribute("assigned").Split('/');
                    Medium medium = state.FindMedium(ushort.Parse(ids[0]), ushort.Parse(ids[1]));
                    tray.Assigned = null == medium ? null : medium.Clone();
                }
                state.Trays.Add(tray);
            }

            foreach (XmlElement e in root.SelectNodes("feedingUnit"))
            {
                state.FeedingUnits.Add(ReadUnit(e, "trays"));
            }
            foreach (XmlElement e in root.SelectNodes("finisherUnit"))
            {
                state.FinisherUnits.Add(ReadUnit(e, "bins"));
            }
            return state;
        }

        public Medium FindMedium(ushort i_localId, ushort i_originalId)
        {
            return Libraries.SelectMany(l => l).FirstOrDefault(m => m.LocalId == i_localId && m.OriginalId == i_originalId);
        }

        public Medium FindMedium(ushort i_localId)
        {
            return Libraries.SelectMany(l => l).FirstOrDefault(m => m.LocalId == i_localId);
        }

        /// <summary>
        /// 別名(画面のトレイID)、なければトレイ番号でトレイを探します。
        /// </summary>
        public Tray FindTray(int i_aliasOrNumber)
        {
            return Trays.FirstOrDefault(t => t.Alias == i_aliasOrNumber)
                ?? Trays.FirstOrDefault(t => t.Number == i_aliasOrNumber);
        }

        public Tray FindTrayByNumber(byte i_number)
        {
            return Trays.FirstOrDefault(t => t.Number == i_number);
        }

        public Tray FindTrayByAlias(byte i_alias)
        {
            return Trays.FirstOrDefault(t => t.Alias == i_alias);
        }

        private static Unit ReadUnit(XmlElement i_element, string i_membersName)
        {
            return new Unit
            {
                Number = Byte(i_element, "number", 0),
                Name = i_element.GetAttribute("name"),
                Type = Byte(i_element, "type", 0),
                TypeOption = Byte(i_element, "option", 0),
                Members = Shorts(i_element.GetAttribute(i_membersName)).Select(v => (byte)v).ToList(),
            };
        }

        private static bool Bool(string i_value)
        {
            return "1" == i_value || "true".Equals(i_value, StringComparison.OrdinalIgnoreCase);
        }

        private static byte Byte(XmlElement i_element, string i_name, byte i_default)
        {
            return i_element.HasAttribute(i_name) ? byte.Parse(i_element.GetAttribute(i_name)) : i_default;
        }

        private static uint UInt(XmlElement i_element, string i_name, uint i_default)
        {
            return i_element.HasAttribute(i_name) ? uint.Parse(i_element.GetAttribute(i_name)) : i_default;
        }

        private static List<short> Shorts(string i_value)
        {
            return i_value.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                          .Select(v => short.Parse(v, CultureInfo.InvariantCulture)).ToList();
        }
    }
}
