// Part of the server stand-in: ConfigService.asmx, user management (Config.User). Only users with
// a role that has the User menu may call it (-1 otherwise, null on error); the users are those of
// the caller's group and its subgroups, and a new user joins the caller's group.
using System.Data;
using TORNEVIO.ConfigService;

namespace StubServer
{
    public partial class ConfigService
    {
        /// <summary>The users, all roles and the roles of the first user.</summary>
        public int? UserGetData(string user, string password, ref S_User.S_UserDataTable dtUser, ref S_Role.S_RoleDataTable dtRole, ref S_Role.S_RoleDataTable dtRoleByUser)
        {
            S_User.S_UserDataTable users = dtUser = new S_User.S_UserDataTable();
            S_Role.S_RoleDataTable roles = dtRole = new S_Role.S_RoleDataTable(), byUser = dtRoleByUser = new S_Role.S_RoleDataTable();
            return Run(user, password, () =>
            {
                Db.Fill(users, "select UserID, UserName, UserPWD, Flag from S_User where GroupCode like @p0 order by UserID", Admin.GroupCode(user) + "%");
                users.AcceptChanges();
                Roles(users.Count > 0 ? users[0].UserID : null, roles, byUser);
                return users.Count;
            }, "User");
        }

        public int? UserGetRoleByUser(string user, string password, string userID, ref S_Role.S_RoleDataTable dtRole, ref S_Role.S_RoleDataTable dtRoleByUser)
        {
            S_Role.S_RoleDataTable roles = dtRole = new S_Role.S_RoleDataTable(), byUser = dtRoleByUser = new S_Role.S_RoleDataTable();
            return Run(user, password, () => Roles(userID, roles, byUser), "User");
        }

        /// <summary>Writes the added, modified and deleted rows; returns their number.</summary>
        public int? UserSetData(string user, string password, ref S_User.S_UserDataTable dtUser)
        {
            S_User.S_UserDataTable users = dtUser;
            return Run(user, password, () =>
            {
                int n = 0;
                foreach (DataRow r in users.Rows)
                {
                    if (r.RowState == DataRowState.Added)
                        n += Db.Execute("insert into S_User (UserID, UserName, UserPWD, Flag, GroupCode) values (@p0, @p1, @p2, @p3, @p4)",
                            r["UserID"], r["UserName"], r["UserPWD"], r["Flag"], Admin.GroupCode(user));
                    else if (r.RowState == DataRowState.Modified)
                        n += Db.Execute("update S_User set UserID=@p1, UserName=@p2, UserPWD=@p3, Flag=@p4 where UserID=@p0",
                            r["UserID", DataRowVersion.Original], r["UserID"], r["UserName"], r["UserPWD"], r["Flag"]);
                    else if (r.RowState == DataRowState.Deleted)
                    {
                        Db.Execute("delete from R_UserRole where UserID=@p0", r["UserID", DataRowVersion.Original]);
                        n += Db.Execute("delete from S_User where UserID=@p0", r["UserID", DataRowVersion.Original]);
                    }
                }
                users.AcceptChanges();
                return n;
            }, "User");
        }

        /// <summary>The roles in the table replace the user's roles.</summary>
        public int? UserSetUserRole(string user, string password, string userID, ref R_UserRole.R_UserRoleDataTable dtView)
        {
            R_UserRole.R_UserRoleDataTable rows = dtView;
            return Run(user, password, () =>
            {
                Db.Execute("delete from R_UserRole where UserID=@p0", userID);
                foreach (R_UserRole.R_UserRoleRow r in rows)
                    Db.Execute("insert into R_UserRole (UserID, RoleID) values (@p0, @p1)", userID, r.RoleID);
                rows.AcceptChanges();
                return rows.Count;
            }, "User");
        }

        static int Roles(string userID, S_Role.S_RoleDataTable roles, S_Role.S_RoleDataTable byUser)
        {
            Db.Fill(roles, "select RoleID, RoleName from S_Role order by RoleID");
            Db.Fill(byUser, "select A.RoleID, A.RoleName from S_Role A, R_UserRole B where A.RoleID=B.RoleID and B.UserID=@p0 order by A.RoleID", userID);
            roles.AcceptChanges();
            byUser.AcceptChanges();
            return roles.Count;
        }
    }
}
