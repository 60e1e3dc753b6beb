// Part of the server stand-in: ConfigService.asmx (login and users). Results: >= 0 done, < 0 wrong
// security code, user or password, null on error. Passwords travel in clear and are stored as
// TranHelper.SymmetricEncrypt(clear).
using System;
using COM.Library;
using TORNEVIO.ConfigService;

namespace StubServer
{
    public partial class ConfigService : ServiceBase
    {
        /// <summary>Menu rows of the user's roles, with their parent rows; returns their number.</summary>
        public int? UserLogin(string user, string password, ref S_Menu.P_UserMenuDataTable table)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                table = new S_Menu.P_UserMenuDataTable();
                Db.Fill(table, "select MenuID, ParentID, MenuIndex, FullSpace, AppName from S_Menu where MenuID in " +
                    "(select D.MenuID from R_UserRole C, R_RoleMenu D where C.UserID=@p0 and C.RoleID=D.RoleID) or MenuID in " +
                    "(select M.ParentID from S_Menu M, R_UserRole C, R_RoleMenu D where C.UserID=@p0 and C.RoleID=D.RoleID and D.MenuID=M.MenuID) " +
                    "order by ParentID, MenuIndex", user);
                table.AcceptChanges();
                return table.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        public int? UserSetPassword(string user, string password, string newPassword)
        {
            try
            {
                if (!LoginOk(user, password)) return -1;
                return Db.Execute("update S_User set UserPWD=@p1 where UserID=@p0", user, TranHelper.SymmetricEncrypt(newPassword ?? ""));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }
    }
}
