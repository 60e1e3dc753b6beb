// Part of the server stand-in: BllService.asmx, the audit and send-queue methods (AuditConfig,
// SendConfig, SubmitConfig). Sends go to T_Send, where SendDevice (SendService.Send.cs) takes them.
// Results: >= 0 done (rows handled), -1 wrong security code, user or password, null on error.
using System.Data;
using TORNEVIO.BllService;

namespace StubServer
{
    public partial class BllService
    {
        /// <summary>Audit passed (2) or failed (3), as each row says, of programs waiting for audit (1); the user becomes their auditor.</summary>
        public int? AuditConfigSetAudit(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            return Run(user, password, () =>
            {
                int count = 0;
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram.Rows)
                {
                    int done = Db.Execute("update R_ScreenProgram set AuditState=@p3 where ScreenID=@p0 and SectionID=@p1 and ProgramID=@p2 and AuditState=1",
                        row.ScreenID, row.SectionID, row.ProgramID, row.AuditState);
                    if (done > 0) Db.Execute("update M_Program set AuditUser=@p1 where ProgramID=@p0", row.ProgramID, user);
                    count += done;
                }
                return count;
            });
        }

        /// <summary>
        /// The send queue of the user's group, as SubmitConfig lists it: type 1 not sent (audit passed,
        /// send failed, or waiting for audit from an editor with EditFlag 1), 2 waiting to send (7),
        /// 4 sending (4).
        /// </summary>
        public int? SendConfigGetSendProgram(string user, string password, int type, ref R_ScreenProgram.R_SendProgramDataTable dtView)
        {
            R_ScreenProgram.R_SendProgramDataTable table = new R_ScreenProgram.R_SendProgramDataTable();
            int? result = Run(user, password, () =>
            {
                Db.Fill(table, "select C.ScreenID, B.ScreenName, C.SectionID, A.ProgramID, A.ProgramName, A.Width, A.Height, B.DeviceType, B.IPAddress, " +
                    "B.GPRS_CODE, C.AuditState, A.SubmitUser, A.AuditUser, B.GPRS_STATE from M_Program A join R_ScreenProgram C on C.ProgramID=A.ProgramID " +
                    "join M_Screen B on B.ScreenID=C.ScreenID left join S_User E on E.UserID=A.SubmitUser " +
                    "where B.GroupCode like (select GroupCode from S_User where UserID=@p0) || '%' " +
                    "and (C.AuditState = any(@p1) or (@p2 and C.AuditState=1 and E.EditFlag=1)) order by B.GPRS_STATE desc, C.ScreenID, C.SectionID",
                    user, type == 1 ? new[] { 2, 6 } : new[] { type == 2 ? 7 : type }, type == 1);
                table.AcceptChanges();
                return table.Count;
            });
            if (result >= 0) dtView = table;
            return result;
        }

        /// <summary>Each program of dtScreenProgram to its state (waiting to send), each row of dtSend into the queue.</summary>
        public int? SendConfigSetSendAll(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram, T_Send.T_SendDataTable dtSend)
        {
            return Run(user, password, () =>
            {
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram.Rows) SendDevice.SetState(row, row.AuditState);
                foreach (DataRow row in dtSend.Rows) SendDevice.Queue(row);
                return dtSend.Rows.Count;
            });
        }

        /// <summary>Each program of dtScreenProgram back to its state, its sends not yet taken off the queue.</summary>
        public int? SendConfigSetCancelAll(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            return Run(user, password, () =>
            {
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram.Rows) SendDevice.Cancel(row, row.AuditState);
                return dtScreenProgram.Rows.Count;
            });
        }

        /// <summary>The present AuditState of each program of dtView.</summary>
        public int? SendConfigGetProgramState(string user, string password, ref R_ScreenProgram.R_SendProgramDataTable dtView)
        {
            R_ScreenProgram.R_SendProgramDataTable table = dtView;
            return Run(user, password, () =>
            {
                foreach (R_ScreenProgram.R_SendProgramRow row in table.Rows)
                {
                    DataTable state = Db.Select("select AuditState from R_ScreenProgram where ScreenID=@p0 and SectionID=@p1 and ProgramID=@p2",
                        row.ScreenID, row.SectionID, row.ProgramID);
                    if (state.Rows.Count > 0) row.AuditState = (int)state.Rows[0][0];
                }
                table.AcceptChanges();
                return table.Count;
            });
        }
    }
}
