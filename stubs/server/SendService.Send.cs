// Part of the server stand-in: SendService.asmx, the sending methods (device commands, the send list)
// and the device side that the screens themselves would take. Results: >= 0 done (rows handled),
// -1 wrong security code, user or password, null on error.
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using TORNEVIO.SendService;

namespace StubServer
{
    public partial class SendService
    {
        static SendService()
        {
            SendDevice.Start();
        }

        /// <summary>Queues a command (Flag 1) for each screen of dtSends.</summary>
        public int? SetSends(ref T_Send.T_SendDataTable dtSends, string user, string password)
        {
            T_Send.T_SendDataTable sends = dtSends;
            return Run(user, password, () =>
            {
                foreach (DataRow row in sends.Rows) SendDevice.Queue(row);
                return sends.Rows.Count;
            });
        }

        /// <summary>The programs on screens of the user's group that are ready to send (audit passed or send failed).</summary>
        public int? GetScreen(ref M_Program.M_ProgramCMDDataTable dtView, string user, string password)
        {
            M_Program.M_ProgramCMDDataTable table = new M_Program.M_ProgramCMDDataTable();
            int? result = Run(user, password, () =>
            {
                Db.Fill(table, "select A.ProgramID, C.ScreenID, C.SectionID, A.ProgramName, B.ScreenName, B.DeviceType, B.DevAddress as area, " +
                    "B.GPRS_CODE, B.IPAddress, A.AuditUser, C.AuditState from M_Program A, M_Screen B, R_ScreenProgram C " +
                    "where A.ProgramID=C.ProgramID and B.ScreenID=C.ScreenID and C.AuditState in (2,6) " +
                    "and B.GroupCode like (select GroupCode from S_User where UserID=@p0) || '%' order by C.ScreenID, C.SectionID", user);
                table.AcceptChanges();
                return table.Count;
            });
            if (result >= 0) dtView = table;
            return result;
        }

        /// <summary>Queues each program of dtSends: waiting to send (7) and a T_Send row.</summary>
        public int? SetSend(ref T_Send.T_SendDataTable dtSends, ref M_Program.M_ProgramCMDDataTable dtProgram, string user, string password)
        {
            T_Send.T_SendDataTable sends = dtSends;
            return Run(user, password, () =>
            {
                foreach (DataRow row in sends.Rows)
                {
                    SendDevice.SetState(row, 7);
                    SendDevice.Queue(row);
                }
                return sends.Rows.Count;
            });
        }

        /// <summary>Takes each program of dtSends back to waiting for audit (1), with its queued sends.</summary>
        public int? SetSendCancel(ref T_Send.T_SendDataTable dtSends, ref M_Program.M_ProgramCMDDataTable dtProgram, string user, string password)
        {
            T_Send.T_SendDataTable sends = dtSends;
            return Run(user, password, () =>
            {
                foreach (DataRow row in sends.Rows) SendDevice.Cancel(row, 1);
                return sends.Rows.Count;
            });
        }
    }

    /// <summary>
    /// The screens' side of sending. Every second the rows of T_Send queued for two seconds or more
    /// are taken from the queue and logged in T_SendLog: a screen that M_Screen marks
    /// online (GPRS_STATE 1) takes them (fFlag 1, a program goes from waiting to send (7) to sent
    /// (5)), any other fails them (fFlag 0, the program goes to send failed (6)).
    /// </summary>
    internal static class SendDevice
    {
        static readonly object started = new object();
        static Thread thread;

        public static void Start()
        {
            lock (started)
            {
                if (thread != null) return;
                thread = new Thread(Loop) { IsBackground = true, Name = "SendDevice" };
                thread.Start();
            }
        }

        static void Loop()
        {
            // ctid of each queued row -> when it was first seen
            Dictionary<string, DateTime> queued = new Dictionary<string, DateTime>();
            while (true)
            {
                Thread.Sleep(1000);
                try
                {
                    DateTime now = DateTime.Now, since;
                    Dictionary<string, DateTime> waiting = new Dictionary<string, DateTime>();
                    List<string> ready = new List<string>();
                    List<DateTime> readySince = new List<DateTime>();
                    foreach (DataRow row in Db.Select("select ctid::text from T_Send").Rows)
                    {
                        string id = (string)row[0];
                        if (!queued.TryGetValue(id, out since)) since = now;
                        if ((now - since).TotalSeconds < 1.5) waiting[id] = since;
                        else
                        {
                            ready.Add(id);
                            readySince.Add(since);
                        }
                    }
                    if (ready.Count > 0)
                    {
                        Db.Execute("with ready as (select * from unnest(@p0::text[], @p1::timestamp[]) as r(id, since)), " +
                            "done as (delete from T_Send T using ready where T.ctid = ready.id::tid returning T.*, ready.since), " +
                            "logged as (insert into T_SendLog (fEvent, fCommand, fSendUser, fAuditUser, fProgramID, fScreenID, fSectionID, fFlag, fStartTime, fEndTime, fSendSize) " +
                            "select case when S.GPRS_STATE=1 then '发送成功' else '发送失败' end, D.Command, D.SENDUSER, D.AUDITUSER, D.PROGRAMID, D.SCREENID, D.SECTIONID, " +
                            "case when S.GPRS_STATE=1 then 1 else 0 end, D.since, localtimestamp, coalesce(length(P.DataPackage), 0) " +
                            "from done D join M_Screen S on S.ScreenID=D.SCREENID left join M_Program P on P.ProgramID=D.PROGRAMID) " +
                            "update R_ScreenProgram R set AuditState = case when S.GPRS_STATE=1 then 5 else 6 end from done D, M_Screen S " +
                            "where S.ScreenID=D.SCREENID and D.FLAG=0 and R.ScreenID=D.SCREENID and R.SectionID=D.SECTIONID and R.ProgramID=D.PROGRAMID and R.AuditState=7",
                            ready.ToArray(), readySince.ToArray());
                    }
                    queued = waiting;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !row.IsNull(column) ? row[column] : null;
        }

        /// <summary>A T_Send row (either proxy's) into the queue.</summary>
        public static void Queue(DataRow row)
        {
            Db.Execute("insert into T_Send (SCREENID, SECTIONID, PROGRAMID, Command, SendRank, AUDITUSER, SENDUSER, FLAG) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                Value(row, "ScreenID"), Value(row, "SectionID"), Value(row, "ProgramID"), Value(row, "Command"),
                Value(row, "SendRank"), Value(row, "AuditUser"), Value(row, "SendUser"), Value(row, "Flag") ?? 0);
        }

        /// <summary>Sets the AuditState of the program that row (ScreenID, SectionID, ProgramID) names.</summary>
        public static int SetState(DataRow row, int state)
        {
            return Db.Execute("update R_ScreenProgram set AuditState=@p3 where ScreenID=@p0 and SectionID=@p1 and ProgramID=@p2",
                Value(row, "ScreenID"), Value(row, "SectionID"), Value(row, "ProgramID"), state);
        }

        /// <summary>The program back to state, its sends not yet taken off the queue.</summary>
        public static void Cancel(DataRow row, int state)
        {
            SetState(row, state);
            Db.Execute("delete from T_Send where FLAG=0 and SCREENID=@p0 and SECTIONID=@p1 and PROGRAMID=@p2",
                Value(row, "ScreenID"), Value(row, "SectionID"), Value(row, "ProgramID"));
        }
    }
}
