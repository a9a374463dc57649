/*
 * Wraps a native client DLL to talk to a device over two channels: a command channel opened on
 * port 20000 and a status channel on port 20010, whose incoming messages are passed to
 * statusCallback. The open methods store the returned handles and the server address in static
 * fields shared by every instance. The command senders use HandlCmd, and some of them close and
 * reopen both channels with the stored ServerName after a failed send, then try once more.
 * printStartPG writes one row of valSetOfPG through a chain of parameter setters before starting
 * pattern printing. Status messages are parsed by pointer arithmetic over a top block, a status
 * header and a body, and some of them raise dialog events on a new MainViewModel.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CpcaWrapper;
using MediaConcierge;

namespace TUIFWrapper
{
    public partial class TUIFWrapper
    {
        /// <summary>
        /// P/Invoke declarations for the DLL named by tuifdll, all using the Cdecl convention. The
        /// pointer-based entries exchange raw message buffers that come from yzTOTallocTuifMsg and
        /// are released with yzTOTdeallocTuifMsg.
        /// </summary>
        internal static class NativeMethods
        {
            /*-------------------------------- TUIF API dll Wrapper -------------------------------- */
            /* protocol */
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static int yzTOTopenCmdChannelML(ref yzTOT_CMD_CONFIG cfg);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static int yzTOTopenStsChannel(ref yzTOT_STS_CONFIG cfg);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static unsafe UInt16 yzTOTdeallocTuifMsg(void* p_free_p);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static unsafe void* yzTOTallocTuifMsg(uint p_len);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static unsafe UInt16 yzTOTsyncSendTuifMsgML(int p_sd, void* p_cmd_p, uint p_cmdLen, void** p_rsp_p, uint p_rspExLen, uint* p_rspReLen_p);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static int yzTOTcloseChannel(int p_sd);
            [DllImport(tuifdll, CallingConvention = CallingConvention.Cdecl)]
            public extern static unsafe UInt16 yzTOTsendTuifCmd(int p_sd, void* p_cmd_p, uint p_cmdLen);
        }

        /// <summary>
        /// Command channel handle, where -1 means closed or never opened, which is what
        /// isConnectedCmdPort tests. It is set only when yzTOTopenCmdChannelML returns something
        /// other than -1, and it is reset to -1 on close.
        /// </summary>
        public static Int32 HandlCmd = -1;
        /// <summary>
        /// Status channel handle, following the same -1 convention. It is set by
        /// openTUIFStatsConnection2 on success and reset by closeTUIFStatsConnection2.
        /// </summary>
        public static Int32 HandlSts = -1;
        /// <summary>
        /// Address from the last successful open, used by both reopen methods so that a retry
        /// reconnects to the same device.
        /// </summary>
        private static string ServerName = "";
        /// <summary>
        /// Holding the delegate in a static field keeps it reachable for as long as native code may
        /// call the function pointer handed over in openTUIFStatsConnection2. If the delegate were
        /// garbage collected, the native side would be calling into freed memory.
        /// </summary>
        private static unsafe yzTOT_RECV_STS_CALLBACK_P stsCallback = new yzTOT_RECV_STS_CALLBACK_P(statusCallback);

        /// <summary>
        /// Number of retries allowed after the first failed send, so each retrying sender makes at
        /// most two attempts.
        /// </summary>
        private const Int32 RetryMaxCount = 1;
        private const string tuifdll = "yzTotClientApi.dll";

        /// <summary>
        /// Runs for each status message the native side delivers. The buffer is read as a
        /// YS_STS_TOP that shares its start with the YZ_IF_HEAD, followed directly by a
        /// YS_STS_HEAD, then by a body whose layout is chosen by the header's S_id. The method
        /// returns the Length field from the interface header.
        /// </summary>
        private static unsafe UInt32 statusCallback(void* status)
        {
            YZ_IF_HEAD* ifhead = (YZ_IF_HEAD*)status;
            YS_STS_TOP* stop = (YS_STS_TOP*)ifhead;
            // stop + 1 advances by sizeof(YS_STS_TOP), not by one byte, so head_info points just
            // past the top block.
            YS_STS_HEAD* head_info = (YS_STS_HEAD*)(stop + 1);
            UInt32 len = 0;

            // A null message is logged and answered with length 0, and the method returns before
            // the deallocation at the end.
            if ((void*)ifhead == (void*)0)
            {
                Console.WriteLine("Invalid status received");
                return (len);
            }

            len = ifhead->Length;

            YS_STS_TOP* top = (YS_STS_TOP*)stop;
            UInt16 id = top->S_id;
            YS_STS_HEAD* head = (YS_STS_HEAD*)head_info;
            int head_id = head->S_id;

            // The body begins immediately after the status header, again stepping in units of
            // sizeof(YS_STS_HEAD).
            void* body = (void*)(head_info + 1);

            string status_msg;

            // Status id 2010, logged as YS_SUID_USER2_TRG, carries a YS_JOBTRG. A trigger of 0
            // raises the printing dialog event on a fresh MainViewModel, still on the callback's
            // own thread.
            if (head_id == 2010)
            {
                YS_JOBTRG* jobTrg = (YS_JOBTRG*)body;
                UInt16 trg = jobTrg->JobTrg;

                status_msg = string.Format("##### receive TUIF status(YS_SUID_USER2_TRG)[{0}] ####", trg);
                Console.WriteLine(status_msg);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, status_msg);

                if (trg == 0) // Printing Finished
                {
                    MainViewModel mvm = new MainViewModel();
                    mvm.SendEventForPrintingDialog(null);
                }
            }
            else if (head_id == 2634)  // YSID_SENSING_UNIT_STATUS
            {
                // For status id 2634 the body is read as YS_SENSINGUNIT. A CisSensorSts of 1 is
                // written to the console only, not to the system log, and the complete-dialog
                // event runs on a new thread so that the callback returns without waiting for it.
                YS_SENSINGUNIT* ngInfo = (YS_SENSINGUNIT*)body;
                UInt16 cisstatus = ngInfo->CisSensorSts;

                status_msg = string.Format("##### receive TUIF status(YS_SUID_SENSING_UNIT_STATUS)[{0}] ####", cisstatus);
                Console.WriteLine(status_msg);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, status_msg);

                if (cisstatus == 1) // CIS error
                {
                    status_msg = string.Format("XXX CIS Error Occured XXX");
                    Console.WriteLine(status_msg);

                    Thread closing = new Thread(delegate ()
                    {                        
                        MainViewModel mvm = new MainViewModel();
                        mvm.SendEventForCompleteDialog(null);
                    });
                    closing.Start();
                }
            }

            // This test stands outside the if/else chain above, but head_id can equal only one
            // value, so ids 2010 and 1978 are never both handled. Id 1978, logged as
            // YS_SUID_USER_TRG, is treated exactly like 2010.
            if (head_id == 1978)
            {
                YS_JOBTRG* jobTrg = (YS_JOBTRG*)body;
                UInt16 trg = jobTrg->JobTrg;

                status_msg = string.Format("##### receive TUIF status(YS_SUID_USER_TRG)[{0}] ####", trg);
                Console.WriteLine(status_msg);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, status_msg);

                if (trg == 0) // Printing Finished
                {
                    MainViewModel mvm = new MainViewModel();
                    mvm.SendEventForPrintingDialog(null);
                }
            }

            // The status buffer is released here after any non-null message, whether its id was
            // handled or not. No pointer into the body may be used after this call.
            NativeMethods.yzTOTdeallocTuifMsg(status);

            return (len);
        }


        /// <summary>
        /// Prints size bytes as two-digit hex after the byte count. For example, the values 1 and
        /// -1 print as "2 bytes: 01 FF", and a size of 0 prints only the count.
        /// </summary>
        private static unsafe void hexdump(SByte* data, int size)
        {
            Console.WriteLine("[dump reply data(as little endian in the A388/A394)]");
            Console.Write("{0} bytes:", size);
            while (size-- > 0)
            {
                Console.Write(" {0:X2}", *data++);
            }
            Console.WriteLine("");
        }

        /*[0x0302] 手差しサイズ登録*/
        public unsafe bool setMediaToMulitTray(UInt16 mediaSize, UInt16 MediaOri, UInt16 Xlength, UInt16 Ylength, UInt32 mediaTypeID)
        {
            UInt16 result = 1;
            Int32  retryCnt = 0;

            // Each pass allocates and fills a new message. With RetryMaxCount at 1, the first
            // failure sets retryCnt to 1, reopens both channels and loops once more, and a second
            // failure returns false.
            while (true)
            {
                Console.WriteLine("");
                Console.WriteLine("[0x0302] 手差しサイズ登録(YZ_TXCORE_MULTISIZE)");

                // sendLen, the size of SET_SERVICEMODE_PARAM_CMD, is both the allocation size and
                // the number of bytes sent. head.Length declares only the YP_SIZESET payload size,
                // and the buffer is filled through the SET_MULTI_SIZE layout.
                uint sendLen = (uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD));
                uint cmdLen = (uint)Marshal.SizeOf(typeof(YP_SIZESET));
                SET_MULTI_SIZE* cmd = (SET_MULTI_SIZE*)NativeMethods.yzTOTallocTuifMsg(sendLen);

                // FuncId 0x0100 with Command 0x0302 selects the command named in the heading
                // comment. RspMsgQueId 0xffff is set and no reply is awaited.
                cmd->head.FuncId = 0x0100;
                cmd->head.Command = 0x0302;
                cmd->head.RspMsgQueId = 0xffffU;
                cmd->head.Length = (uint)cmdLen;
                cmd->body.MediaSize = mediaSize;
                cmd->body.MediaOri = MediaOri;
                cmd->body.Xlength = Xlength;
                cmd->body.Ylength = Ylength;
                cmd->body.MediaPrmr = 1;
                cmd->body.MediaType = mediaTypeID;

                // yzTOTsendTuifCmd only sends and reads no reply, so success here means only that
                // the send returned 0.
                result = NativeMethods.yzTOTsendTuifCmd(HandlCmd, cmd, sendLen);                

                Console.WriteLine("Command result: {0} ({1})\n", result, result == 0 ? "OK" : "NG");

                if (result == 0)
                {
                    return true;
                }
                else if(retryCnt >= RetryMaxCount)
                {
                    return false;
                }
                else
                {
                    retryCnt++;
                    // Both channels are reopened with the stored ServerName before the retry, even
                    // though only the command channel carries this message. The loop continues
                    // whatever the reopen calls return.
                    reopenTUIFCmdConnection();
                    reopenTUIFStatsConnection();
                }
            }
        }

        /*[0x0303] インサータサイズ登録*/
        public unsafe bool setMediaToInserter(UInt16 mediaSize, UInt16 MediaOri, UInt16 Xlength, UInt16 Ylength, UInt32 mediaTypeID, YZ_CAST_ENUM InserterType)
        {
            // Follows the same send-and-retry flow as setMediaToMulitTray, but with command 0x0303
            // and an InsertStage field added.
            UInt16 result = 1;
            Int32  retryCnt = 0;

            while (true)
            {
                Console.WriteLine("");
                Console.WriteLine("[0x0303] インサータサイズ登録(YZ_TXCORE_INSERTSIZE)");

                uint sendLen = (uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD));
                uint cmdLen = (uint)Marshal.SizeOf(typeof(YP_SIZESET));
                SET_MULTI_SIZE* cmd = (SET_MULTI_SIZE*)NativeMethods.yzTOTallocTuifMsg(sendLen);

                cmd->head.FuncId = 0x0100;
                cmd->head.Command = 0x0303;
                cmd->head.RspMsgQueId = (uint)0xffff;
                cmd->head.Length = (uint)cmdLen;
                cmd->body.MediaSize = mediaSize;
                cmd->body.MediaOri = MediaOri;
                cmd->body.Xlength = Xlength;
                cmd->body.Ylength = Ylength;
                cmd->body.MediaPrmr = 1;
                // InsertStage takes the numeric value of the InserterType enum, cast to ushort.
                cmd->body.InsertStage = (ushort)InserterType;
                cmd->body.MediaType = mediaTypeID;

                result = NativeMethods.yzTOTsendTuifCmd(HandlCmd, cmd, sendLen);

                Console.WriteLine("Command result: {0} ({1})\n", result, result == 0 ? "OK" : "NG");

                if (result == 0)
                {
                    return true;
                }
                else if (retryCnt >= RetryMaxCount)
                {
                    return false;
                }
                else
                {
                    retryCnt++;
                    reopenTUIFCmdConnection();
                    reopenTUIFStatsConnection();
                }
            }
        }

        /// <summary>
        /// Sends a service-mode set message synchronously and returns the native status code, while
        /// the native call writes the reply buffer's pointer through reply. For devices of
        /// generation Gen_XPT1 the message is sent as given. For other generations its fields are
        /// copied into a newly allocated SET_SERVICEMODE_PARAM_CMD_V3, with Type and dummy set to
        /// 0, and that larger layout is sent instead.
        /// </summary>
        unsafe ushort sendTuifSetCommand(SET_SERVICEMODE_PARAM_CMD* msg, SERVICEMODE_PARAM_CMD_RESPONSE_SHORT** reply)
        {
            UInt16 result = 1;

            CommonFunctions cf = new CommonFunctions();
            UInt32 returned_len = 0;

            if (cf.GetDeviceGen() == CommonFunctions.Gen_XPT1)
            {
                result = NativeMethods.yzTOTsyncSendTuifMsgML(HandlCmd, (void*)msg, (uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD)), (void**)reply, (uint)Marshal.SizeOf(typeof(SERVICEMODE_PARAM_CMD_RESPONSE_SHORT)), &returned_len);
            }
            else
            {
                SET_SERVICEMODE_PARAM_CMD_V3* msg_v3 = (SET_SERVICEMODE_PARAM_CMD_V3*)NativeMethods.yzTOTallocTuifMsg((uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD_V3)));

                msg_v3->head = msg->head;
                msg_v3->position = msg->position;
                msg_v3->ret_head = msg->ret_head;
                msg_v3->set.SetMarker = msg->set.SetMarker;
                msg_v3->set.MarkerLength = msg->set.MarkerLength;
                msg_v3->set.LoginContextId = msg->set.LoginContextId;
                msg_v3->set.Type = 0;
                msg_v3->set.dummy = 0;

                msg_v3->data.FixedElementField = msg->data.FixedElementField;

                result = NativeMethods.yzTOTsyncSendTuifMsgML(HandlCmd, (void*)msg_v3, (uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD_V3)), (void**)reply, (uint)Marshal.SizeOf(typeof(SERVICEMODE_PARAM_CMD_RESPONSE_SHORT)), &returned_len);
            }

            Console.WriteLine("Command result: {0} ({1})\n", result, result == 0 ? "OK" : "NG");

            return (result);
        }

        /* PGモードプリント起動 */
        public ushort printStartPG(ushort inputTrayIDofTUIF, TUIF_PG_PATTERN pattern)
        {
            // Returns 0 only when every setter hands back the value it was given and startPG then
            // returns 0. The first mismatch returns 1 at once, skipping the later setters. An
            // exception is printed and the initial 1 is returned.
            UInt16 result = 1;

            try
            {
                /* 載り量のサービスモード */
                Console.WriteLine("載り量のサービスモード設定、TYPE設定実行");

                Console.WriteLine("------- Set 5 Copier > Test > TYPE -------");
                // The row index is the numeric value of pattern and column 0 is TYPE. For example,
                // pattern 1 gives TYPE 5, Y 0, M 0, C 0, K 255 and QTY 1. A pattern outside 0 to 7
                // throws IndexOutOfRangeException, which the catch turns into a result of 1.
                UInt16 setvalForPGTYPE = (UInt16)valSetOfPG[(UInt16)pattern, 0];
                // Each setter's return value is compared with the requested value, and any
                // difference counts as failure.
                if (setPGParamForPGTYPE(setvalForPGTYPE) != setvalForPGTYPE)
                {
                    return (1);
                }

                Console.WriteLine("------- Set Copier > Test > DENS-Y -------");
                UInt16 setvalForY = (UInt16)valSetOfPG[(UInt16)pattern, 1];
                if (setPGParamForDENS_Y_PG(setvalForY) != setvalForY)
                {
                    return (1);
                }

                Console.WriteLine("------- Set Copier > Test > DENS-M -------");
                UInt16 setvalForM = (UInt16)valSetOfPG[(UInt16)pattern, 2];
                if (setPGParamForDENS_M_PG(setvalForM) != setvalForM)
                {
                    return (1);
                }

                Console.WriteLine("------- Set Copier > Test > DENS-C -------");
                UInt16 setvalForC = (UInt16)valSetOfPG[(UInt16)pattern, 3];
                if (setPGParamForDENS_C_PG(setvalForC) != setvalForC)
                {
                    return (1);
                }

                Console.WriteLine("------- Set Copier > Test > DENS-K -------");
                UInt16 setvalForK = (UInt16)valSetOfPG[(UInt16)pattern, 4];
                if (setPGParamForDENS_K_PG(setvalForK) != setvalForK)
                {
                    return (1);
                }

                /* パターンプリント枚数(PG-QTY)を設定サイクル */
                Console.WriteLine("------- Set Copier > Test > PG-QTY -------");
                UInt16 setvalForPGQTY = (UInt16)valSetOfPG[(UInt16)pattern, 5];
                if (setPGParamForPGQTY(setvalForPGQTY) != setvalForPGQTY)
                {
                    return (1);
                }


                /* パターンを給紙する段を指定サイクル */
                Console.WriteLine("------- Set 給紙段ID Copier > Test > PG-PICK -------");
                // The feed tray comes from the caller's TUIF tray ID, not from the table.
                if (setPGParamForPGPICK(inputTrayIDofTUIF) != (UInt16)(ushort)inputTrayIDofTUIF)
                {
                    return (1);
                }


                /* PGプリント モード起動サイクル */
                Console.WriteLine("------- Start Copier > Test > PG -------");
                // startPG receives the TYPE value from column 0, and any non-zero result it gives
                // is returned unchanged.
                result = startPG(setvalForPGTYPE); /* TYPE=setvalForPGTYPE */
                if (result != 0)
                {
                    return (result);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            

            return (result);
        }

        /* JS-16サービス ユーザーモードジョブストップ指示 */
        public unsafe UInt16 cancelUserModeJobStop()
        {
            // Result codes: 0 when the reply's ComResult is 0, 1 for any other ComResult, and 2
            // when no reply buffer came back or an exception was caught.
            UInt16 result = 2;
            int retryCnt = 0;

            // cmd_rsp is declared outside the loop so that the catch block can free a reply that
            // is still held.
            cuRUA_PRTPAS_QUICK_RSPMSG* cmd_rsp = (cuRUA_PRTPAS_QUICK_RSPMSG*)null;  //NULL

            while (true)
            {

                try
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "ユーザーモードジョブストップ指示");

                    YZ_IF_HEAD* cmd_cancel;
                    cmd_cancel = (YZ_IF_HEAD*)NativeMethods.yzTOTallocTuifMsg((uint)Marshal.SizeOf(typeof(YZ_IF_HEAD)));

                    // Header-only request: FuncId 432, Command 0x100, reply queue 0x0060, and
                    // Length 0 because there is no body.
                    cmd_cancel->FuncId = 432;
                    cmd_cancel->Command = 0x100;
                    cmd_cancel->RspMsgQueId = 0x0060;
                    cmd_cancel->AppHandle = 0;
                    cmd_cancel->Length = 0;

                    uint retlen = 0;

                    // The native call stores a reply buffer pointer in cmd_rsp. That buffer is
                    // freed right after ComResult is read and then set back to null, so the catch
                    // block does not free it a second time.
                    UInt16 sendResult = NativeMethods.yzTOTsyncSendTuifMsgML(HandlCmd, cmd_cancel, (uint)Marshal.SizeOf(typeof(YZ_IF_HEAD)), (void**)&cmd_rsp, (uint)Marshal.SizeOf(typeof(cuRUA_PRTPAS_QUICK_RSPMSG)), &retlen);

                    if ((void*)cmd_rsp != (void*)null)
                    {
                        Console.WriteLine("reply->ComResult = {0}", cmd_rsp->reply.ComResult);
                        if (cmd_rsp->reply.ComResult == 0)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = 1;
                        }
                        NativeMethods.yzTOTdeallocTuifMsg((void*)cmd_rsp);
                        cmd_rsp = (cuRUA_PRTPAS_QUICK_RSPMSG*)null;  //NULL
                    }
                    else
                    {
                        result = 2;
                    }
                    

                    Console.WriteLine("Command result: {0} ({1})\n", result, result == 0 ? "OK" : "NG");

                    // Whether to retry depends on the transport code sendResult, not on result. A
                    // non-zero ComResult after a successful send returns 1 with no retry. After
                    // one failed send both channels are reopened and the request is rebuilt, and a
                    // second failure returns the last result, which is 2 if no reply arrived.
                    if (sendResult == 0)
                    {
                        return result;
                    }
                    else if (retryCnt >= RetryMaxCount)
                    {
                        return result;
                    }
                    else
                    {
                        retryCnt++;
                        reopenTUIFCmdConnection();
                        reopenTUIFStatsConnection();
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, e.Message);

                    if ((void*)cmd_rsp != (void*)null)
                    {
                        NativeMethods.yzTOTdeallocTuifMsg((void*)cmd_rsp);
                    }
                    result = 2;
                    return result;
                }
            }
        }

        /* TUIFコマンド用ソケットのオープン  */
        /* TUIFステータス用ソケットのオープン */
        public int openTUIFCmdConnection2(string ip)
        {
            // open command connection
            yzTOT_CMD_CONFIG config_cmd = new yzTOT_CMD_CONFIG();
            // The command channel is addressed by the given name, with IpAddress 0, port 20000 and
            // no receive callback.
            config_cmd.ServerName = ip;
            config_cmd.IpAddress = 0;
            config_cmd.PortNo = 20000;
            config_cmd.RecvCmdCallBack = null;

            Console.WriteLine("Trying to open command connection on {0}, port {1}...", config_cmd.ServerName, config_cmd.PortNo);

            var cmd = NativeMethods.yzTOTopenCmdChannelML(ref config_cmd);

            // A return of -1 means failure, in which case HandlCmd and ServerName keep their
            // earlier values. The raw return value is passed back either way.
            if (cmd != -1) // success
            {
                ServerName = ip;
                HandlCmd = cmd;
            }
            return(cmd);
        }

        public int openTUIFStatsConnection2(string ip)
        {
            // open status connection
            yzTOT_STS_CONFIG config_sts;

            config_sts.ServerName = ip;
            config_sts.IpAddress = 0;
            config_sts.PortNo = 20010;
            // The static delegate is handed to native code, so statusCallback runs for every
            // status message on this channel.
            config_sts.RecvStsCallBack = stsCallback;
            config_sts.BootUpSts = 0;

            Console.WriteLine("Trying to open status connection on {0}, port {1}...", config_sts.ServerName, config_sts.PortNo);



            var sts = NativeMethods.yzTOTopenStsChannel(ref config_sts);

            if (sts != -1) // success
            {
                ServerName = ip;
                HandlSts = sts;
            }
            return(sts);

        }

        /// <summary>
        /// Closes whatever handle is stored, even -1, and resets it to -1 whatever the close
        /// returns, so isConnectedCmdPort reports false afterwards.
        /// </summary>
        public int closeTUIFCmdConnection2()
        {
            Console.WriteLine("Disconnecting COMMAND connection({0})", HandlCmd);
            var result = NativeMethods.yzTOTcloseChannel(HandlCmd);
            HandlCmd = -1;
            return (result);
        }

        public int closeTUIFStatsConnection2()
        {
            Console.WriteLine("Disconnecting STATUS connection({0})", HandlSts);
            var  result = NativeMethods.yzTOTcloseChannel(HandlSts);
            HandlSts = -1;
            return (result);
        }

        /// <summary>
        /// Close followed by open against the address of the last successful open. The result is
        /// that of the open, -1 on failure.
        /// </summary>
        public int reopenTUIFCmdConnection()
        {
            closeTUIFCmdConnection2();
            return (openTUIFCmdConnection2(ServerName));
        }

        public int reopenTUIFStatsConnection()
        {
            closeTUIFStatsConnection2();
            return (openTUIFStatsConnection2(ServerName));
        }

        /// <summary>
        /// Only compares the stored handle with -1 and sends nothing, so a handle whose connection
        /// has dropped still counts as connected.
        /// </summary>
        public bool isConnectedCmdPort()
        {
            if(HandlCmd == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool isConnectedStsPort()
        {
            if (HandlSts == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Eight rows, indexed 0 to 7 by the numeric TUIF_PG_PATTERN value. The columns are TYPE,
        /// the four density values and the print quantity, in the order printStartPG reads them.
        /// This is an instance field, unlike the static channel handles.
        /// </summary>
        int[,] valSetOfPG = new int[,] {
              /*          TYPE:, Yellow,Magenta, Cyan ,Black,   QTY */
              /* XPPro   No.0*/{  0,   128,   128,   128,  128,   1 },
              /* XPPro   No.1*/{  5,     0,     0,     0,  255,   1 },
              /* XPPro   No.2*/{  5,     0,   255,   255,    0,   1 },
              /* XPPro   No.3*/{  5,   128,   128,   128,    0,   1 },
              /* XPPro   No.4*/{  6,     0,     0,     0,    0,   1 },
              /* XPFP1   No.0*/{  5,     0,     0,     0,  128,   2 },
              /* XPFP1   No.1*/{  5,     0,   128,     0,    0,   1 },
              /* XPFP1   No.2*/{  5,     0,     0,     0,  128,   1 }
        };
    }
}
