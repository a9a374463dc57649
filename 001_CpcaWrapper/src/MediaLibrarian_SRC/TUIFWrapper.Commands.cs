/*
 * Sends commands to the print engine over TUIF in two forms. The four public methods start
 * user-mode jobs (chart prints and automatic adjustments) through sendUserModeJob. The private
 * setters and startPG write and execute COPIER > TEST service-mode items through
 * sendServiceModeItem. Both build a native message with yzTOTallocTuifMsg, fill a YZ_IF_HEAD whose
 * Length is the body size only, and send it synchronously. Any reply buffer is then freed with
 * yzTOTdeallocTuifMsg. User-mode jobs return 0, 1 or 2. Service-mode calls return a reply field,
 * or 0xffff when no reply arrives.
 */
using System;
using System.Runtime.InteropServices;
using MediaConcierge;

namespace TUIFWrapper
{
    public partial class TUIFWrapper
    {
        /* 機能ID */
        private const UInt16 FUNCID_USERMODE = 432;        // JS-16 ユーザーモード
        /// <summary>
        /// Written into head.FuncId to pick the handler, 432 for user-mode jobs and 433 for
        /// service-mode items.
        /// </summary>
        private const UInt16 FUNCID_SERVICEMODE = 433;     // サービスモード

        /* サービスモード コマンド */
        private const UInt16 SVMD_CMD_SET = 0x0001;        // 項目設定
        /// <summary>
        /// SET writes an item value, and EXEC runs the item; only startPG uses EXEC.
        /// </summary>
        private const UInt16 SVMD_CMD_EXEC = 0x0002;       // 項目実行

        /* サービスモード項目 COPIER > TEST > ... (YE_POSITION_TOP.ItemId) */
        private const UInt16 SVMD_ITEM_PG_TYPE = 0x0501;
        /// <summary>
        /// Passed as position.ItemId so that each setter addresses one COPIER &gt; TEST item.
        /// </summary>
        private const UInt16 SVMD_ITEM_DENS_Y = 0x0502;
        private const UInt16 SVMD_ITEM_DENS_M = 0x0503;
        private const UInt16 SVMD_ITEM_DENS_C = 0x0504;
        private const UInt16 SVMD_ITEM_DENS_K = 0x0505;
        private const UInt16 SVMD_ITEM_PG_QTY = 0x0506;
        private const UInt16 SVMD_ITEM_PG_PICK = 0x0507;
        private const UInt16 SVMD_ITEM_PG = 0x0508;

        /// <summary>
        /// Placed in head.RspMsgQueId of every command built here, so replies come back on the same
        /// queue.
        /// </summary>
        private const UInt16 RSPMSGQUEID_USER = 0x0060;

        /* [0x0084] 2次転写電圧 自動調整 (チャート印刷 + センシングユニット読取り) */
        public ushort DoAuto2ndTransAdj(YP_REVISE_MODE mode, YZ_CAST_ENUM deck, YP_SIDEFLG side)
        {
            Console.WriteLine("");
            Console.WriteLine("[0x0084] 2次転写電圧自動調整(YZ_TXUSER_2TURNELEC_SENSING_DFE)");
            // Copies is fixed at 1, and the caller's revise mode and side are passed through.
            return (sendUserModeJob(YZ_MMITX_USER.YZ_TXUSER_2TURNELEC_SENSING_DFE, (UInt16)mode, deck, (UInt16)side, 1));
        }

        /* [0x0082] 2次転写電圧 調整チャート印刷 */
        public ushort printTestChart2ndTransAdj(YP_REVISE_MODE mode, YZ_CAST_ENUM deck, YP_SIDEFLG side)
        {
            Console.WriteLine("");
            Console.WriteLine("[0x0082] 2次転写電圧チャート印刷(YZ_TXUSER_2TURNELEC_PG_DFE)");
            return (sendUserModeJob(YZ_MMITX_USER.YZ_TXUSER_2TURNELEC_PG_DFE, (UInt16)mode, deck, (UInt16)side, 1));
        }

        /* [0x0072] 画像位置調整チャート印刷 */
        public ushort PrintTestChartImgPositionAdj(ushort copies, YZ_CAST_ENUM deck)
        {
            Console.WriteLine("");
            Console.WriteLine("[0x0072] 画像位置調整チャート印刷(YZ_TXUSER_REGI_PG)");
            // Revise mode is fixed at 0 and side is fixed at double-sided, whatever the caller
            // wants.
            return (sendUserModeJob(YZ_MMITX_USER.YZ_TXUSER_REGI_PG, 0, deck, (UInt16)YP_SIDEFLG.YP_SIDEFLG_DOUBLE, copies));
        }

        /* [0xF06C] 画像位置 自動調整 */
        public ushort DoAutoImgPositionAdj(ushort copies, YZ_CAST_ENUM deck, YP_SIDEFLG side)
        {
            Console.WriteLine("");
            Console.WriteLine("[0xF06C] 画像位置自動調整(YZ_TXUSER_AUTOREGI1PRINT_DFE)");
            // Revise mode is 0 because this job has no transfer-voltage correction.
            return (sendUserModeJob(YZ_MMITX_USER.YZ_TXUSER_AUTOREGI1PRINT_DFE, 0, deck, (UInt16)side, copies));
        }

        /* ユーザーモードジョブ指示 (0:受付OK, 1:NG, 2:通信エラー) */
        private unsafe UInt16 sendUserModeJob(YZ_MMITX_USER command, UInt16 reviseMode, YZ_CAST_ENUM deck, UInt16 side, UInt16 copies)
        {
            // Starts as 2 (communication error), which stands until a reply is received.
            UInt16 result = 2;
            int retryCnt = 0;

            // Kept outside the loop so that the catch block can free a reply left over from a
            // failed attempt.
            cuRUA_PRTPAS_QUICK_RSPMSG* cmd_rsp = (cuRUA_PRTPAS_QUICK_RSPMSG*)null;  //NULL

            while (true)
            {
                try
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, string.Format("ユーザーモードジョブ指示 [0x{0:X4}] deck={1} side={2} copies={3}", (UInt16)command, deck, side, copies));

                    // 28 bytes: a 16-byte header, a 4-byte position and an 8-byte parameter block.
                    uint cmdLen = (uint)Marshal.SizeOf(typeof(YP_UMD_JOB_CMD));
                    // A new message is allocated on every attempt, including retries.
                    YP_UMD_JOB_CMD* cmd = (YP_UMD_JOB_CMD*)NativeMethods.yzTOTallocTuifMsg(cmdLen);

                    cmd->head.FuncId = FUNCID_USERMODE;
                    cmd->head.Command = (UInt16)command;
                    cmd->head.RspMsgQueId = RSPMSGQUEID_USER;
                    cmd->head.AppHandle = 0;
                    // Body length excludes the header, so 28 - 16 = 12.
                    cmd->head.Length = cmdLen - (uint)Marshal.SizeOf(typeof(YZ_IF_HEAD));
                    // The job command code is used both as the header command and as the item ID.
                    cmd->position.ItemId = (UInt16)command;
                    cmd->position.SubId = 0;
                    cmd->param.ReviseMode = reviseMode;
                    cmd->param.CastId = (UInt16)deck;
                    cmd->param.SideFlg = side;
                    cmd->param.Copies = copies;

                    uint retlen = 0;

                    // yzTOTsyncSendTuifMsgML may set cmd_rsp to a reply buffer. retlen receives
                    // the returned length but is not checked here.
                    UInt16 sendResult = NativeMethods.yzTOTsyncSendTuifMsgML(HandlCmd, cmd, cmdLen, (void**)&cmd_rsp, (uint)Marshal.SizeOf(typeof(cuRUA_PRTPAS_QUICK_RSPMSG)), &retlen);

                    if ((void*)cmd_rsp != (void*)null)
                    {
                        Console.WriteLine("reply->ComResult = {0}", cmd_rsp->reply.ComResult);
                        // Any non-zero ComResult is reduced to 1, so the Detail code is not passed
                        // on.
                        result = (UInt16)(cmd_rsp->reply.ComResult == 0 ? 0 : 1);
                        NativeMethods.yzTOTdeallocTuifMsg((void*)cmd_rsp);
                        // Set back to null so the catch block cannot free the same buffer a second
                        // time.
                        cmd_rsp = (cuRUA_PRTPAS_QUICK_RSPMSG*)null;  //NULL
                    }
                    else
                    {
                        result = 2;
                    }

                    Console.WriteLine("Command result: {0} ({1})\n", result, result == 0 ? "OK" : "NG");

                    // The result is returned as soon as the send succeeds. After a failed send it
                    // is returned only when retryCnt reaches RetryMaxCount, so with RetryMaxCount
                    // = 2 up to three sends are made.
                    if (sendResult == 0 || retryCnt >= RetryMaxCount)
                    {
                        return result;
                    }
                    retryCnt++;
                    // Both the command and the status connections are reopened before the next
                    // attempt.
                    reopenTUIFCmdConnection();
                    reopenTUIFStatsConnection();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, e.Message);

                    if ((void*)cmd_rsp != (void*)null)
                    {
                        NativeMethods.yzTOTdeallocTuifMsg((void*)cmd_rsp);
                    }
                    // Any exception ends the retries at once and reports a communication error.
                    return 2;
                }
            }
        }

        /* サービスモード項目の設定/実行 (戻り値:応答の Value または Result, 通信エラー時 0xffff) */
        private unsafe UInt16 sendServiceModeItem(UInt16 command, UInt16 itemId, UInt16 value, bool returnResult)
        {
            // 36 bytes: a 16-byte header followed by position, return head, set marker and a
            // 4-byte value.
            SET_SERVICEMODE_PARAM_CMD* msg = (SET_SERVICEMODE_PARAM_CMD*)NativeMethods.yzTOTallocTuifMsg((uint)Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD)));
            SERVICEMODE_PARAM_CMD_RESPONSE_SHORT* reply = (SERVICEMODE_PARAM_CMD_RESPONSE_SHORT*)null;
            // Sentinel returned whenever the send fails or no reply buffer comes back.
            UInt16 ret = 0xffff;

            msg->head.FuncId = FUNCID_SERVICEMODE;
            msg->head.Command = command;
            msg->head.RspMsgQueId = RSPMSGQUEID_USER;
            msg->head.AppHandle = 0;
            // Body length is 36 - 16 = 20.
            msg->head.Length = (uint)(Marshal.SizeOf(typeof(SET_SERVICEMODE_PARAM_CMD)) - Marshal.SizeOf(typeof(YZ_IF_HEAD)));
            msg->position.ItemId = itemId;
            msg->position.SubId = 0;
            msg->ret_head.Result = 0;
            msg->ret_head.Reserve = 0;
            msg->set.SetMarker = 1;
            // MarkerLength is the size of the value block that follows, which is 4 bytes.
            msg->set.MarkerLength = (UInt16)Marshal.SizeOf(typeof(SERVICEMODE_PARAM_DATA));
            msg->set.LoginContextId = 0;
            // The UInt16 argument is widened into the Int32 value field.
            msg->data.FixedElementField = value;

            if (sendTuifSetCommand(msg, &reply) == 0 && (void*)reply != (void*)null)
            {
                // returnResult selects the reply's Result code, and otherwise the signed Value is
                // reinterpreted as unsigned, so -2 becomes 0xFFFE.
                ret = returnResult ? reply->ret_head.Result : (UInt16)reply->Value;
                Console.WriteLine("reply Result = {0}, Value = {1}", reply->ret_head.Result, reply->Value);
            }
            // The reply is freed whenever one exists, even if the send reported failure.
            if ((void*)reply != (void*)null)
            {
                NativeMethods.yzTOTdeallocTuifMsg((void*)reply);
            }
            return (ret);
        }

        /* COPIER > TEST > TYPE */
        ushort setPGParamForPGTYPE(ushort val)
        {
            // Returns the value the engine reports after the set, not a success code.
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_PG_TYPE, val, false));
        }

        /* COPIER > TEST > DENS-Y */
        ushort setPGParamForDENS_Y_PG(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_DENS_Y, val, false));
        }

        /* COPIER > TEST > DENS-M */
        ushort setPGParamForDENS_M_PG(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_DENS_M, val, false));
        }

        /* COPIER > TEST > DENS-C */
        ushort setPGParamForDENS_C_PG(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_DENS_C, val, false));
        }

        /* COPIER > TEST > DENS-K */
        ushort setPGParamForDENS_K_PG(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_DENS_K, val, false));
        }

        /* COPIER > TEST > PG-QTY */
        ushort setPGParamForPGQTY(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_PG_QTY, val, false));
        }

        /* COPIER > TEST > PG-PICK */
        ushort setPGParamForPGPICK(ushort val)
        {
            return (sendServiceModeItem(SVMD_CMD_SET, SVMD_ITEM_PG_PICK, val, false));
        }

        /* COPIER > TEST > PG 起動 (0:OK) */
        ushort startPG(ushort type)
        {
            // Uses EXEC with returnResult set, so the Result code comes back: 0 on success, 0xffff
            // with no reply.
            return (sendServiceModeItem(SVMD_CMD_EXEC, SVMD_ITEM_PG, type, true));
        }
    }
}
