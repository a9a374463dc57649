// Stand-in for the printer (engine): builds the CPCA attributes and events of the stand-in's state with the
// CpcaWrapper classes of MediaConcierge (the same classes the program decodes them with).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CpcaWrapper;
using CpcaID = CpcaWrapper.CpcaID;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace EngineStandIn
{
    public static class Cpca
    {
        public const uint OH_SUPERVISOR = 101;
        public const uint OH_TOPOLOGY = 601;
        public const ushort CODESET_UTF8 = 1010;

        public const ushort STATUS_OK = 1;
        public const ushort STATUS_UNKNOWN_ERROR = 6;
        public const ushort STATUS_UNKNOWN_OPERATION = 7;
        public const ushort STATUS_UNKNOWN_OBJECT = 8;
        public const ushort STATUS_UNKNOWN_ATTRIBUTE = 9;
        public const ushort STATUS_UNKNOWN_IDENTIFICATION = 10;
        public const ushort STATUS_UNKNOWN_PARAMETER = 11;
        public const ushort STATUS_UNKNOWN_METHOD = 14;
        public const ushort STATUS_OK_WITH_CONTINUE = 29;

        public const ushort EVENT_TRAY_STATE = 185;
        public const ushort EVENT_LIBRARY_CHANGED = 197;

        /// <summary>
        /// 文字列(コードセット付き)に UTF-8 で書き込みます。
        /// </summary>
        public static void SetText(CpcaStructStringCodeSet i_string, string i_text)
        {
            ((CpcaUnsignedShort)i_string[CpcaStructStringCodeSet.CODE]).Value = CODESET_UTF8;
            var str = (CpcaStringBase)i_string[CpcaStructStringCodeSet.STRING];
            str.Encoder = Encoding.UTF8;
            str.Data = Encoding.UTF8.GetBytes(i_text ?? "");
        }

        /// <summary>
        /// 文字列(コードセット付き)をそのコードセットで読みます。
        /// </summary>
        public static string GetText(CpcaStructStringCodeSet i_string)
        {
            ushort code = ((CpcaUnsignedShort)i_string[CpcaStructStringCodeSet.CODE]).Value;
            var str = (CpcaStringBase)i_string[CpcaStructStringCodeSet.STRING];
            return CodeSet.CodeSetToEncoding(code).GetString(str.Data).TrimEnd('\0');
        }

        /// <summary>
        /// 属性IDの属性を状態から作ります。知らない属性は null です。
        /// </summary>
        public static CpcaAttribute BuildAttribute(EngineState i_state, ushort i_attributeId)
        {
            switch (i_attributeId)
            {
                case CpcaAtt01003_SupervisorAttributesSupported.ID:
                    {
                        var attr = new CpcaAtt01003_SupervisorAttributesSupported();
                        attr.Add(CpcaAtt00080_EventsSupported.ID, true);
                        attr.Add(CpcaAtt00002_NotificationProfile.ID, true);
                        return attr;
                    }
                case CpcaAtt00080_EventsSupported.ID:
                    {
                        var attr = new CpcaAtt00080_EventsSupported();
                        attr.Add(EVENT_TRAY_STATE, true);
                        attr.Add(EVENT_LIBRARY_CHANGED, true);
                        return attr;
                    }
                case CpcaAtt00002_NotificationProfile.ID:
                    {
                        var attr = new CpcaAtt00002_NotificationProfile();
                        foreach (var profile in i_state.Profiles)
                        {
                            attr.Add(profile);
                        }
                        return attr;
                    }
                case CpcaAtt02150_InputTrayInfo2.ID:
                    {
                        var attr = new CpcaAtt02150_InputTrayInfo2();
                        foreach (var tray in i_state.Trays)
                        {
                            var st = new CpcaStructInputTrayInfo2();
                            st.TrayNumber = tray.Number;
                            SetText(st.TrayName, tray.Name);
                            st.TrayType = tray.Type;
                            st.TrayAliasListAdd(tray.Alias);
                            st.TrayOrientation = tray.TrayOrientation;
                            st.MaxCountCapacity = tray.Capacity;
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt02151_InputTrayState.ID:
                    {
                        var attr = new CpcaAtt02151_InputTrayState();
                        foreach (var tray in i_state.Trays)
                        {
                            var st = new CpcaStructInputTrayState();
                            st.TrayNumber = tray.Number;
                            st.TrayState = tray.State;
                            st.ErrorDetail = tray.ErrorDetail;
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt02152_InputTrayMediaState.ID:
                    {
                        var attr = new CpcaAtt02152_InputTrayMediaState();
                        foreach (var tray in i_state.Trays)
                        {
                            var st = new CpcaStructInputTrayMediaState();
                            st.TrayNumber = tray.Number;
                            st.DetectFlag = 0 != tray.PaperSize;
                            st.MediumID.Type = tray.MediumType;
                            st.MediumID.Color = tray.MediumColor;
                            st.MediumID.Size = tray.PaperSize;
                            st.Size.Width = tray.Width;
                            st.Size.Height = tray.Height;
                            st.Unit = tray.Unit;
                            st.Orientation = tray.Orientation;
                            st.Linger = tray.Linger;
                            st.DetectLevel = tray.DetectLevel;
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt02425_InputTrayMediumLibrary3.ID:
                    {
                        var attr = new CpcaAtt02425_InputTrayMediumLibrary3();
                        foreach (var tray in i_state.Trays)
                        {
                            var st = new CpcaStructInputTrayMediumLibrary3();
                            st.TrayNumber = tray.Number;
                            st.MediumLibrary = (tray.Assigned ?? NotAssigned()).ToStruct();
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt00350_MediumLibraryType13.ID:
                    return BuildLibrary(new CpcaAtt00350_MediumLibraryType13(), i_state.Libraries[0]);
                case CpcaAtt00351_MediumLibraryType23.ID:
                    return BuildLibrary(new CpcaAtt00351_MediumLibraryType23(), i_state.Libraries[1]);
                case CpcaAtt00352_MediumLibraryType33.ID:
                    return BuildLibrary(new CpcaAtt00352_MediumLibraryType33(), i_state.Libraries[2]);
                case CpcaAtt02315_FeedingUnitInfo.ID:
                    {
                        var attr = new CpcaAtt02315_FeedingUnitInfo();
                        foreach (var unit in i_state.FeedingUnits)
                        {
                            var st = new CpcaStructFeedingUnitInfo();
                            st.FeedingUnitNumber = unit.Number;
                            SetText((CpcaStructStringCodeSet)st[CpcaStructFeedingUnitInfo.FEEDING_UNIT_NAME], unit.Name);
                            st.FeedingUnitType = unit.Type;
                            st.FeedingUnitTypeOption = unit.TypeOption;
                            unit.Members.ForEach(st.InputTrayGroupAdd);
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt02297_FinisherInfo2.ID:
                    {
                        var attr = new CpcaAtt02297_FinisherInfo2();
                        foreach (var unit in i_state.FinisherUnits)
                        {
                            var st = new CpcaStructFinisherInfo2();
                            st.FinisherNumber = unit.Number;
                            SetText((CpcaStructStringCodeSet)st[CpcaStructFinisherInfo2.FINISHER_NAME], unit.Name);
                            st.FinisherType = unit.Type;
                            unit.Members.ForEach(st.OutPutBinGroupAdd);
                            st.FinisherTypeOption = unit.TypeOption;
                            attr.Add(st);
                        }
                        return attr;
                    }
                case CpcaAtt01083_ProductName.ID:
                    {
                        var attr = new CpcaAtt01083_ProductName();
                        SetText((CpcaStructStringCodeSet)attr.Data, i_state.DeviceName);
                        return attr;
                    }
                case CpcaAtt01093_DeviceNumber2.ID:
                    {
                        var attr = new CpcaAtt01093_DeviceNumber2();
                        var st = new CpcaStructDeviceNumber2();
                        st.Type = (byte)CpcaID.DeviceType.MAIN;
                        ((CpcaString8)st[CpcaStructDeviceNumber2.DEVICE_NUMBER]).Value = i_state.SerialNumber;
                        SetText((CpcaStructStringCodeSet)st[CpcaStructDeviceNumber2.NAME], i_state.DeviceName);
                        attr.Add(st);
                        return attr;
                    }
                case CpcaAtt01060_ManagementPrivileged.ID:
                    {
                        var attr = new CpcaAtt01060_ManagementPrivileged();
                        attr.Value = (byte)(i_state.AdminRegistered
                                            ? CpcaID.ManagementPrivilege.ADMINISTRATOR_AVAILABLE
                                            : CpcaID.ManagementPrivilege.ADMINISTRATOR_UNREGISTERED);
                        return attr;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// 「指定なし」(ID 0/0) のメディアです。未割当トレイの 2425 に入れます。
        /// </summary>
        public static Medium NotAssigned()
        {
            return new Medium { Name = "Not Assigned", Parameters1 = Enumerable.Repeat((short)0, 12).ToList() };
        }

        private static CpcaAttribute BuildLibrary(CpcaAbsAttMediumLibrary3List16 i_attribute, List<Medium> i_library)
        {
            foreach (var medium in i_library)
            {
                i_attribute.Add(medium.ToStruct());
            }
            return i_attribute;
        }

        /// <summary>
        /// GetListElement 応答用に、リスト属性の要素を u16 個数 + 要素列で符号化します(List8 属性でも u16)。
        /// i_start から、i_maxBytes に収まるだけ詰めます。o_next は続きの開始位置(最後まで入れば要素数)です。
        /// </summary>
        public static byte[] EncodeListElements(CpcaAttribute i_attribute, int i_start, int i_maxBytes, out int o_next, out int o_total)
        {
            var list = (CpcaList)i_attribute.Data;
            o_total = list.Count;
            var elements = new List<byte[]>();
            int size = 2;
            int index = i_start;
            for (; index < list.Count; index++)
            {
                byte[] element = list[index].Encode();
                if (elements.Count > 0 && size + element.Length > i_maxBytes)
                {
                    break;
                }
                elements.Add(element);
                size += element.Length;
            }
            o_next = index;
            var builder = new ByteArrayBuilder();
            builder.Add(new CpcaUnsignedShort((ushort)elements.Count).Encode());
            elements.ForEach(builder.Add);
            return builder.ToArray();
        }

        /// <summary>
        /// イベント 185 (給紙トレイ状態変化) をトレイの状態から作ります。
        /// </summary>
        public static CpcaAttribute BuildTrayEvent(Tray i_tray)
        {
            var ev = new CpcaEvent00185_ReportInputStateChangedPlus();
            ev.Number = i_tray.Number;
            ev.State = i_tray.State;
            ev.ErrorDetail = i_tray.ErrorDetail;
            if (null != i_tray.Assigned)
            {
                ev.MediumID.MediumType.LibraryID.LocalID = i_tray.Assigned.LocalId;
                ev.MediumID.MediumType.LibraryID.OriginalID = i_tray.Assigned.OriginalId;
                SetText((CpcaStructStringCodeSet)ev.MediumID.MediumType[CpcaStructMediumTypePlus.NAME], i_tray.Assigned.Name);
            }
            ev.MediumID.Color = i_tray.MediumColor;
            ev.MediumID.Size = i_tray.PaperSize;
            ev.Size.Width = i_tray.Width;
            ev.Size.Height = i_tray.Height;
            ev.Unit = i_tray.Unit;
            ev.Orientation = i_tray.Orientation;
            ev.Linger = i_tray.Linger;
            return ev;
        }

        /// <summary>
        /// Notify (op 10) のパケットを符号化します。本体は ObjectHandle u32, 個数 u8, 各イベント {EventId u16, 型 u8, 内容}。
        /// </summary>
        public static byte[] EncodeNotify(IList<CpcaAttribute> i_events)
        {
            var builder = new ByteArrayBuilder();
            builder.Add(new CpcaUnsignedByte((byte)i_events.Count).Encode());
            foreach (var ev in i_events)
            {
                builder.Add(new CpcaUnsignedShort(ev.AttributeId).Encode());
                builder.Add(new byte[] { 0 });
                builder.Add(ev.Encode());
            }
            var notify = new CpcaNotify();
            notify.ObjectHandle = OH_TOPOLOGY;
            ((CpcaNotifyRxData)notify.Data)[CpcaNotifyRxData.EVENTS] = new CpcaAny(builder.ToArray());
            return notify.Encode();
        }
    }
}
