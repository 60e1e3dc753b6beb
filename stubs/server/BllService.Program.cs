// Part of the server stand-in: BllService methods of the program editing jobs (Bll/EditConfig.cs,
// ItemSubmitConfig.cs, ProgramConfig.cs). Results: >= 0 done (rows or count), < 0 wrong security
// code, user or password, or a section or program that is not the user's, null on error.
// A binding (R_ScreenProgram) in AuditState 2 (passed) or 4 (sending) is neither overwritten nor
// removed, and its program's content is not saved.
using System;
using System.Data;
using TORNEVIO.BllService;

namespace StubServer
{
    public partial class BllService
    {
        #region helpers

        /// <summary>The section lies in one of the user's ranges (R_SectionFieldUser).</summary>
        static bool MySection(string user, int screenID, int sectionID)
        {
            return Db.Select("select 1 from R_SectionFieldUser where UserID=@p0 and ScreenID=@p1 and @p2 between SectionID_Start and SectionID_End",
                user, screenID, sectionID).Rows.Count > 0;
        }

        static bool Locked(int programID)
        {
            return Db.Select("select 1 from R_ScreenProgram where ProgramID=@p0 and AuditState in (2,4)", programID).Rows.Count > 0;
        }

        /// <summary>Binds the program to the section, unless the section's binding is in state 2 or 4.</summary>
        static int Bind(int screenID, int sectionID, int programID, int state)
        {
            return Db.Execute("insert into R_ScreenProgram (ScreenID, SectionID, ProgramID, AuditState) values (@p0, @p1, @p2, @p3) " +
                "on conflict (ScreenID, SectionID) do update set ProgramID=excluded.ProgramID, AuditState=excluded.AuditState " +
                "where R_ScreenProgram.AuditState not in (2,4)", screenID, sectionID, programID, state);
        }

        /// <summary>Queues the command "100" (clear the section on the screen) for each row.</summary>
        static int QueueClear(string user, DataTable rows)
        {
            int n = 0;
            foreach (DataRow row in rows.Rows)
            {
                n += Db.Execute("insert into T_Send (SCREENID, SECTIONID, PROGRAMID, Command, SendRank, AUDITUSER, SENDUSER, FLAG) values (@p0, @p1, @p2, '100', null, null, @p3, 1)",
                    row["ScreenID"], row["SectionID"], row["ProgramID"], user);
            }
            return n;
        }

        static void UpdateContent(int programID, DataRow row)
        {
            Db.Execute("update M_Program set ProgramName=@p1, TypeA=@p2, UpdateTime=@p3, SubmitUser=@p4, SubmitTime=@p5, DataPackage=@p6, StartTime=@p7, EndTime=@p8 where ProgramID=@p0",
                programID, row["ProgramName"], row["TypeA"], row["UpdateTime"], row["SubmitUser"], row["SubmitTime"], row["DataPackage"], row["StartTime"], row["EndTime"]);
        }

        /// <summary>The text filter ("/" before each word), all program groups and the user's programs in them.</summary>
        static void LoadGroups(string user, ref string filter, ref M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref R_ProgramGroup.ProgramUserDataTable dtProgram)
        {
            filter = string.Empty;
            foreach (DataRow row in Db.Select("select fFilter from M_TextFilter").Rows) filter += "/" + row[0];
            dtGroup = new M_ProgramGroup.M_ProgramGroupDataTable();
            Db.Fill(dtGroup, "select ID, Title from M_ProgramGroup order by ID");
            dtGroup.AcceptChanges();
            dtProgram = new R_ProgramGroup.ProgramUserDataTable();
            Db.Fill(dtProgram, "select A.ID AS GroupID, C.ProgramID, C.ProgramName, C.TypeA from M_ProgramGroup A, R_ProgramGroup B, M_Program C " +
                "where A.ID=B.GroupID and B.ProgramID=C.ProgramID and C.SubmitUser=@p0 order by A.ID, C.ProgramID", user);
            dtProgram.AcceptChanges();
        }

        #endregion

        #region EditConfig

        /// <summary>The program bound to the section and the binding's state (99 when unbound).</summary>
        public int? EditConfigGetState(string user, string password, int screenID, int sectionID, ref M_Program.M_ProgramDataTable dtProgram, ref int auditState)
        {
            try
            {
                if (!LoginOk(user, password) || !MySection(user, screenID, sectionID)) return -1;
                DataTable binding = Db.Select("select AuditState from R_ScreenProgram where ScreenID=@p0 and SectionID=@p1", screenID, sectionID);
                auditState = binding.Rows.Count > 0 ? (int)binding.Rows[0][0] : 99;
                dtProgram = new M_Program.M_ProgramDataTable();
                Db.Fill(dtProgram, "select B.* from R_ScreenProgram A, M_Program B where A.ScreenID=@p0 and A.SectionID=@p1 and A.ProgramID=B.ProgramID", screenID, sectionID);
                dtProgram.AcceptChanges();
                return dtProgram.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>A new program of the section's size, bound to the section in state 0.</summary>
        public int? EditConfigGetDetail(string user, string password, int screenID, string programName, int width, int height, int screenType, int deviceType, int sectionID, ref M_Program.M_ProgramDataTable dtProgram, ref int state, int typeA)
        {
            try
            {
                if (!LoginOk(user, password) || !MySection(user, screenID, sectionID)) return -1;
                int programID = (int)Db.Select("insert into M_Program (ProgramName, Width, Height, ScreenType, DeviceType, RegionTime, SubmitUser, SubmitTime, Flag, TypeA) " +
                    "values (@p0, @p1, @p2, @p3, @p4, localtimestamp, @p5, localtimestamp, 1, @p6) returning ProgramID",
                    programName, width, height, screenType, deviceType, user, typeA).Rows[0][0];
                Bind(screenID, sectionID, programID, 0);
                state = 0;
                dtProgram = new M_Program.M_ProgramDataTable();
                Db.Fill(dtProgram, "select * from M_Program where ProgramID=@p0", programID);
                dtProgram.AcceptChanges();
                return programID;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>The state of the program's binding (one in state 2 or 4 first), null when unbound.</summary>
        public int? EditConfigGetProgramState(string user, string password, int programID, ref int? state)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                DataTable binding = Db.Select("select AuditState from R_ScreenProgram where ProgramID=@p0 order by AuditState in (2,4) desc, ScreenID, SectionID limit 1", programID);
                state = binding.Rows.Count > 0 ? (int?)binding.Rows[0][0] : null;
                return binding.Rows.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Saves the edited program (the last row) and binds it to the section in state 0.</summary>
        public int? EditConfigSetData(string user, string password, int screenID, int sectionID, int programID, ref M_Program.M_ProgramDataTable dtProgram)
        {
            try
            {
                if (!LoginOk(user, password) || !MySection(user, screenID, sectionID)) return -1;
                int n = 0;
                if (!Locked(programID) && dtProgram.Count > 0)
                {
                    UpdateContent(programID, dtProgram[dtProgram.Count - 1]);
                    n = Bind(screenID, sectionID, programID, 0);
                }
                dtProgram = new M_Program.M_ProgramDataTable();
                Db.Fill(dtProgram, "select * from M_Program where ProgramID=@p0", programID);
                dtProgram.AcceptChanges();
                return n;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Submits the program on the screen for audit (state 1).</summary>
        public int? EditConfigSetProgramState(string user, string password, int programID, int screenID)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return Db.Execute("update R_ScreenProgram set AuditState=1 where ProgramID=@p0 and ScreenID=@p1 and AuditState not in (2,4)", programID, screenID);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? ClearSendIndex(string user, string password, T_Send.T_SendDataTable dtView)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return QueueClear(user, dtView);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        #endregion

        #region ItemSubmitConfig / ProgramConfig

        /// <summary>Empties the user's program: no type, no content (it stays in its group and bindings).</summary>
        public int? ProgramConfigSetNull(string user, string password, int programID)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return Db.Execute("update M_Program set TypeA=null, DataPackage=null where ProgramID=@p0 and SubmitUser=@p1", programID, user);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Takes the program off one section (the binding stays, with no program).</summary>
        public int? ProgramConfigSetNullBySingle(string user, string password, int programID, int screenID, int sectionID)
        {
            try
            {
                if (!LoginOk(user, password) || !MySection(user, screenID, sectionID)) return -1;
                return Db.Execute("update R_ScreenProgram set ProgramID=null, AuditState=0 where ScreenID=@p1 and SectionID=@p2 and ProgramID=@p0", programID, screenID, sectionID);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? ProgramConfigLoadA(string user, string password, ref string filter, ref M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref R_ProgramGroup.ProgramUserDataTable dtProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                LoadGroups(user, ref filter, ref dtGroup, ref dtProgram);
                return dtGroup.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Applies the added, renamed and deleted groups (not the default group 0), then loads again.</summary>
        public int? ProgramConfigSetType(string user, string password, ref string filter, ref M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref R_ProgramGroup.ProgramUserDataTable dtProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                int n = 0;
                foreach (DataRow row in dtGroup.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                        n += Db.Execute("insert into M_ProgramGroup (Title) values (@p0)", row["Title"]);
                    else if (row.RowState == DataRowState.Modified)
                        n += Db.Execute("update M_ProgramGroup set Title=@p1 where ID=@p0", row["ID"], row["Title"]);
                    else if (row.RowState == DataRowState.Deleted)
                        n += Db.Execute("delete from M_ProgramGroup where ID=@p0 and ID<>0", row["ID", DataRowVersion.Original]);
                }
                LoadGroups(user, ref filter, ref dtGroup, ref dtProgram);
                return n;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Adds the new programs (no content yet) to group typeID, then loads again; returns the last new ID.</summary>
        public int? ProgramConfigAddProgram(string user, string password, ref string filter, ref M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref R_ProgramGroup.ProgramUserDataTable dtProgram, int typeID, string typeName, M_Program.M_ProgramDataTable dtNew)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                int programID = 0;
                foreach (DataRow row in dtNew.Rows)
                {
                    programID = (int)Db.Select("insert into M_Program (ProgramName, Width, Height, ScreenType, DeviceType, RegionTime, SubmitUser, SubmitTime, Flag, TypeA) " +
                        "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9) returning ProgramID",
                        row["ProgramName"], row["Width"], row["Height"], row["ScreenType"], row["DeviceType"], row["RegionTime"], user, row["SubmitTime"], row["Flag"], row["TypeA"]).Rows[0][0];
                    Db.Execute("insert into R_ProgramGroup (GroupID, ProgramID) values (@p0, @p1)", typeID, programID);
                }
                LoadGroups(user, ref filter, ref dtGroup, ref dtProgram);
                return programID;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>The user's program and the sections it is bound to.</summary>
        public int? ProgramConfigGetDetail(string user, string password, int programID, ref M_Program.M_ProgramDetailDataTable dtDetail, ref M_Screen.M_ScreenSearchDataTable dtSearch)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                dtDetail = new M_Program.M_ProgramDetailDataTable();
                Db.Fill(dtDetail, "select * from M_Program where ProgramID=@p0 and SubmitUser=@p1", programID, user);
                dtDetail.AcceptChanges();
                dtSearch = new M_Screen.M_ScreenSearchDataTable();
                Db.Fill(dtSearch, "select A.ScreenID, 0 AS IsChecked, D.ScreenName, D.Width, D.Height, D.DeviceType, D.ScreenType, A.SectionID, 0 AS IsExists, " +
                    "B.ProgramID, B.ProgramName, A.AuditState from R_ScreenProgram A, M_Program B, M_Screen D " +
                    "where A.ProgramID=@p0 and A.ProgramID=B.ProgramID and B.SubmitUser=@p1 and A.ScreenID=D.ScreenID order by A.ScreenID, A.SectionID", programID, user);
                dtSearch.AcceptChanges();
                return dtDetail.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Gives the user's program a type, name, size and kind; 1 when done.</summary>
        public int? UpdByTypeA(string user, string password, int programID, int typeA, string programName, int width, int height, int screenType, int deviceType)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return Db.Execute("update M_Program set TypeA=@p1, ProgramName=@p2, Width=@p3, Height=@p4, ScreenType=@p5, DeviceType=@p6 where ProgramID=@p0 and SubmitUser=@p7",
                    programID, typeA, programName, width, height, screenType, deviceType, user);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Saves the edited program (the last row); 0 when a binding is in state 2 or 4.</summary>
        public int? ProgramConfigSetDetail(string user, string password, int programID, M_Program.M_ProgramDetailDataTable dtDetail)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                if (Db.Select("select 1 from M_Program where ProgramID=@p0 and SubmitUser=@p1", programID, user).Rows.Count == 0) return -1;
                if (Locked(programID) || dtDetail.Count == 0) return 0;
                UpdateContent(programID, dtDetail[dtDetail.Count - 1]);
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Binds each row's program to its section (the user's) in the row's state.</summary>
        public int? ProgramConfigSetTerminal(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                int n = 0;
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram)
                {
                    if (!MySection(user, row.ScreenID, row.SectionID)) return -1;
                    n += Bind(row.ScreenID, row.SectionID, row.ProgramID, row.AuditState);
                }
                return n;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? ProgramConfigDelTerminal(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                int n = 0;
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram)
                {
                    n += Db.Execute("delete from R_ScreenProgram where ScreenID=@p0 and SectionID=@p1 and ProgramID=@p2 and AuditState not in (2,4)",
                        row.ScreenID, row.SectionID, row.ProgramID);
                }
                return n;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>Sets each binding to the row's state (1: submitted for audit).</summary>
        public int? ProgramConfigSetProgramState(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                int n = 0;
                foreach (R_ScreenProgram.R_ScreenProgramRow row in dtScreenProgram)
                {
                    n += Db.Execute("update R_ScreenProgram set AuditState=@p3 where ScreenID=@p0 and SectionID=@p1 and ProgramID=@p2 and AuditState not in (2,4)",
                        row.ScreenID, row.SectionID, row.ProgramID, row.AuditState);
                }
                return n;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? ProgramConfigClearIndex(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return QueueClear(user, dtScreenProgram);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? AutoConfigGetAutoFitRule(string user, string password, ref M_AutoFitRule.M_AutoFitRuleDataTable dtView)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                dtView = new M_AutoFitRule.M_AutoFitRuleDataTable();
                Db.Fill(dtView, "select * from M_AutoFitRule");
                dtView.AcceptChanges();
                return dtView.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        #endregion
    }
}
