/*
 * Pairs a role id and name with an int value, all fixed at construction and read-only afterwards.
 * GetRoleIDs and GetRoleNames each copy one text field out of an item array into a new string
 * array of the same length and order. An empty input gives an empty array.
 */
namespace TORNEVIO.Common
{
    public class RoleItem
    {
        private string mRoleID = string.Empty;
        private string mRoleName = string.Empty;

        /// <summary>
        /// Only exposed through RoleFunc_EditConfig; nothing here reads it.
        /// </summary>
        private int mRoleFunc_EditConfig;

        public RoleItem(string nRoleID, string nRoleName, int nRoleFunc_EditConfig)
        {
            this.mRoleID = nRoleID;
            this.mRoleName = nRoleName;
            this.mRoleFunc_EditConfig = nRoleFunc_EditConfig;
        }

        public string RoleID
        {
            get { return this.mRoleID; }
        }

        public string RoleName
        {
            get { return this.mRoleName; }
        }

        public int RoleFunc_EditConfig
        {
            get { return mRoleFunc_EditConfig; }
        }

        public static string[] GetRoleIDs(RoleItem[] RoleItems)
        {
            string[] strarry = new string[RoleItems.Length];
            for (int i = 0; i < strarry.Length; i++)
            {
                strarry[i] = RoleItems[i].RoleID;
            }
            return strarry;
        }

        public static string[] GetRoleNames(RoleItem[] RoleItems)
        {
            string[] strarry = new string[RoleItems.Length];
            for (int i = 0; i < strarry.Length; i++)
            {
                strarry[i] = RoleItems[i].RoleName;
            }
            return strarry;
        }
    }
}
