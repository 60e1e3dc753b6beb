// Part of the server stand-in: BllService.asmx, the administration methods (SectionConfig,
// TerminalConfig, UserDialog). A group travels as an int id, its M_GroupCode code read as a number
// ("001001" -> 1001); section editors are R_SectionFieldUser ranges, section auditors
// R_SectionAuditUser rows, screen users R_ScreenUser rows; a user list travels as "u1;u2;".
// Results: >= 0 done, -1 wrong header, user or password or no role with the module's menu, null on error.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TORNEVIO.BllService;

namespace StubServer
{
    public partial class BllService
    {
        public int? SectionConfigGetData(string user, string password, ref M_Group.F_GroupDataTable dtGroupTree, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo)
        {
            M_Group.F_GroupDataTable groups = dtGroupTree = new M_Group.F_GroupDataTable();
            M_Screen.M_ScreenInfoDataTable screens = dtScreenInfo = new M_Screen.M_ScreenInfoDataTable();
            R_SectionUser.R_SectionUserInfoDataTable users = dtSectionUserInfo = new R_SectionUser.R_SectionUserInfoDataTable();
            return Run(user, password, () =>
            {
                string code = Admin.GroupCode(user);
                Admin.Groups(code, groups);
                Screens(code, screens, users);
                return groups.Count;
            }, "SectionConfig");
        }

        /// <summary>Screens of the group and its subgroups, with the users of each section.</summary>
        public int? SectionConfigGetDataGroup(string user, string password, int groupID, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo)
        {
            M_Screen.M_ScreenInfoDataTable screens = dtScreenInfo = new M_Screen.M_ScreenInfoDataTable();
            R_SectionUser.R_SectionUserInfoDataTable users = dtSectionUserInfo = new R_SectionUser.R_SectionUserInfoDataTable();
            return Run(user, password, () => Screens(Admin.Code(groupID), screens, users), "SectionConfig");
        }

        /// <summary>The editors and auditors of every section in the table replace those of its screen.</summary>
        public int? SectionConfigSetDataByGroup(string user, string password, int group, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo)
        {
            R_SectionUser.R_SectionUserInfoDataTable rows = dtSectionUserInfo;
            return Run(user, password, () =>
            {
                foreach (var screen in rows.GroupBy(r => r.ScreenID))
                {
                    Db.Execute("delete from R_SectionFieldUser where ScreenID=@p0", screen.Key);
                    Db.Execute("delete from R_SectionAuditUser where ScreenID=@p0", screen.Key);
                    foreach (var editor in screen.SelectMany(r => Admin.Users(r["SubmitUser"]).Select(u => new { u, r.SectionID })).GroupBy(e => e.u))
                    {
                        // contiguous sections make one range
                        int[] ids = editor.Select(e => e.SectionID).Distinct().OrderBy(i => i).ToArray();
                        for (int i = 0, j; i < ids.Length; i = j)
                        {
                            for (j = i + 1; j < ids.Length && ids[j] == ids[j - 1] + 1; j++) { }
                            Db.Execute("insert into R_SectionFieldUser (ScreenID, SectionID_Start, SectionID_End, UserID) values (@p0, @p1, @p2, @p3)",
                                screen.Key, ids[i], ids[j - 1], editor.Key);
                        }
                    }
                    foreach (R_SectionUser.R_SectionUserInfoRow r in screen)
                        foreach (string u in Admin.Users(r["AuditUser"]))
                            Db.Execute("insert into R_SectionAuditUser (ScreenID, SectionID, UserID) values (@p0, @p1, @p2)", screen.Key, r.SectionID, u);
                }
                rows.AcceptChanges();
                return rows.Count;
            }, "SectionConfig");
        }

        public int? TerminalConfigGetData(string user, string password, ref M_Group.F_GroupDataTable dtGroupTree, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser)
        {
            M_Group.F_GroupDataTable groups = dtGroupTree = new M_Group.F_GroupDataTable();
            R_ScreenUser.R_ScreenUserInfoDataTable screens = dtScreenUser = new R_ScreenUser.R_ScreenUserInfoDataTable();
            return Run(user, password, () =>
            {
                string code = Admin.GroupCode(user);
                Admin.Groups(code, groups);
                ScreenUsers(code, screens);
                return groups.Count;
            }, "TerminalConfig");
        }

        /// <summary>Screens of the group and its subgroups with their send and operate users.</summary>
        public int? TerminalConfigGetScreenUser(string user, string password, int group, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser)
        {
            R_ScreenUser.R_ScreenUserInfoDataTable screens = dtScreenUser = new R_ScreenUser.R_ScreenUserInfoDataTable();
            return Run(user, password, () => ScreenUsers(Admin.Code(group), screens), "TerminalConfig");
        }

        /// <summary>The send and operate users of every screen in the table replace its old ones.</summary>
        public int? TerminalConfigSetScreenUser(string user, string password, int group, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser)
        {
            R_ScreenUser.R_ScreenUserInfoDataTable screens = dtScreenUser;
            return Run(user, password, () =>
            {
                foreach (DataRow r in screens.Rows)
                {
                    Db.Execute("delete from R_ScreenUser where ScreenID=@p0", r["ScreenID"]);
                    for (int type = 0; type < 2; type++)
                        foreach (string u in Admin.Users(r[type == 0 ? "SendUser" : "OperUser"]))
                            Db.Execute("insert into R_ScreenUser (ScreenID, UserType, UserID) values (@p0, @p1, @p2)", r["ScreenID"], type, u);
                }
                screens.AcceptChanges();
                return screens.Count;
            }, "TerminalConfig");
        }

        /// <summary>
        /// The enabled users of enabled groups in the caller's scope with a role (Root aside) that
        /// has menuID or menu1ID.
        /// </summary>
        public int? UserDialogGetData(string user, string password, string menuID, string menu1ID, ref S_User.S_UserInfoDataTable dtUserInfo)
        {
            S_User.S_UserInfoDataTable users = dtUserInfo = new S_User.S_UserInfoDataTable();
            return Run(user, password, () =>
            {
                Db.Fill(users, "select distinct A.UserID, A.UserName from S_User A, M_GroupCode B, R_UserRole C, R_RoleMenu D " +
                    "where A.Flag=1 and A.GroupCode like @p0 and A.GroupCode=B.GroupCode and B.Flag=1 and A.UserID=C.UserID and C.RoleID=D.RoleID " +
                    "and C.RoleID<>'Root' and D.MenuID in (@p1, @p2) order by A.UserID", Admin.GroupCode(user) + "%", menuID, menu1ID);
                users.AcceptChanges();
                return users.Count;
            }, "SectionConfig", "TerminalConfig");
        }

        static int Screens(string code, M_Screen.M_ScreenInfoDataTable screens, R_SectionUser.R_SectionUserInfoDataTable users)
        {
            Db.Fill(screens, "select ScreenID, 0 as IsCheck, ScreenName, SectCount, Width, Height, ScreenType, DeviceType, IPAddress, Port, GPRS_CODE, " +
                "GPRS_PHONE, GPRS_STATE, DevAddress, CurLength, AllLength, GroupCode from M_Screen where GroupCode like @p0 order by ScreenID", code + "%");
            DataTable editors = Db.Select("select A.* from R_SectionFieldUser A, M_Screen B where A.ScreenID=B.ScreenID and B.GroupCode like @p0 order by UserID", code + "%");
            DataTable auditors = Db.Select("select A.* from R_SectionAuditUser A, M_Screen B where A.ScreenID=B.ScreenID and B.GroupCode like @p0 order by UserID", code + "%");
            foreach (M_Screen.M_ScreenInfoRow s in screens)
            {
                s.GroupID = int.Parse((string)s["GroupCode"]);
                for (int i = 1; i <= s.SectCount; i++)
                {
                    users.Rows.Add(s.ScreenID, s.ScreenName, i,
                        Admin.List(editors.Select(string.Format("ScreenID={0} and SectionID_Start<={1} and SectionID_End>={1}", s.ScreenID, i))),
                        Admin.List(auditors.Select(string.Format("ScreenID={0} and SectionID={1}", s.ScreenID, i))));
                }
            }
            screens.AcceptChanges();
            users.AcceptChanges();
            return screens.Count;
        }

        static int ScreenUsers(string code, R_ScreenUser.R_ScreenUserInfoDataTable screens)
        {
            Db.Fill(screens, "select ScreenID, ScreenName from M_Screen where GroupCode like @p0 order by ScreenID", code + "%");
            DataTable users = Db.Select("select A.* from R_ScreenUser A, M_Screen B where A.ScreenID=B.ScreenID and B.GroupCode like @p0 order by UserID", code + "%");
            foreach (DataRow s in screens.Rows)
            {
                s["SendUser"] = Admin.List(users.Select("UserType=0 and ScreenID=" + s["ScreenID"]));
                s["OperUser"] = Admin.List(users.Select("UserType=1 and ScreenID=" + s["ScreenID"]));
            }
            screens.AcceptChanges();
            return screens.Count;
        }
    }

    /// <summary>What the administration methods share: the rank check, groups and user lists.</summary>
    static class Admin
    {
        public static string GroupCode(string user)
        {
            return (string)Db.Select("select GroupCode from S_User where UserID=@p0", user).Rows[0][0];
        }

        /// <summary>The group code of a group id: 1001 -> "001001".</summary>
        public static string Code(int id)
        {
            string s = id.ToString();
            return s.PadLeft((s.Length + 2) / 3 * 3, '0');
        }

        /// <summary>The group and its subgroups, parents first; the group itself is the root.</summary>
        public static void Groups(string code, TORNEVIO.BllService.M_Group.F_GroupDataTable groups)
        {
            foreach (DataRow g in Db.Select("select GroupCode, GroupName from M_GroupCode where GroupCode like @p0 order by GroupCode", code + "%").Rows)
            {
                string c = (string)g["GroupCode"];
                groups.Rows.Add(int.Parse(c), g["GroupName"], c == code ? (object)DBNull.Value : int.Parse(c.Substring(0, c.Length - 3)));
            }
            groups.AcceptChanges();
        }

        /// <summary>"u1;u2;" of the rows' UserID, DBNull when none.</summary>
        public static object List(DataRow[] rows)
        {
            return rows.Length == 0 ? (object)DBNull.Value : string.Concat(rows.Select(r => r["UserID"] + ";"));
        }

        /// <summary>The user ids of a "u2;u1;" list (DBNull: none).</summary>
        public static IEnumerable<string> Users(object list)
        {
            return (list as string ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Distinct();
        }
    }
}
