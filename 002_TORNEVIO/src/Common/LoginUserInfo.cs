/*
 * Holds the logged-in user's identity, group and login times in static fields behind one shared
 * instance, so every caller sees the same state. initLoginUserInfo fills that state from two
 * SendService.ExceSQL queries: the user row joined with its role, then the user's group row.
 * GetGroupCodeListStrs and CheckGroupPowerIsFreeze walk up a group code by dropping three
 * characters at a time, building quoted, comma-separated code lists. InitCurrGroupPower renders
 * the group hierarchy into a TreeView, recursing through CreateTreeNodes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using TORNEVIO.SendService;

namespace TORNEVIO.Common
{
    internal sealed class LoginUserInfo
    {
        //LoginUserInfo类的唯一实例
        private static readonly LoginUserInfo instance = new LoginUserInfo();

        /// <summary>
        /// Every property of the single instance reads these static fields, so all callers share
        /// one state. The fields keep their initial values until initLoginUserInfo has run.
        /// </summary>
        private static string m_UserID = string.Empty;
        private static string m_UserName = string.Empty;
        private static int m_UserState = 0;

        private static string m_GroupCode = string.Empty;
        private static string m_GroupName = string.Empty;

        private static string m_RoleID = string.Empty;
        private static DateTime m_LoginDT = DateTime.Now;
        /// <summary>
        /// Set when the class is first initialized. No method here reassigns it, unlike m_LoginDT.
        /// </summary>
        private static DateTime m_AppStartDT = DateTime.Now;
        private static Boolean m_IsInitFlage = false;

        /// <summary>
        /// Read from the group row's Levels column; CheckGroupPowerIsFreeze builds Levels+1 codes
        /// from it.
        /// </summary>
        private static int m_Levels = 1;

        private LoginUserInfo()
        {

        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void initLoginUserInfo(string nUserID)
        {
            SendService.SendService myWcfService = new SendService.SendService();
            string strError = string.Empty;

            // UPPER on both sides makes the lookup case-insensitive, but m_UserID later keeps
            // nUserID as typed. Only the first joined row is read, so a user with several roles
            // gets the first RoleID returned.
            DataSet UserDS = myWcfService.ExceSQL("select A.UserName as UserName,A.Flag as Flag,A.GroupCode as GroupCode,B.RoleID as RoleID from S_User A,R_UserRole B where UPPER(A.UserID)=UPPER('" + EscapeSql(nUserID)
                                           + "') and A.UserID=B.UserID", ref strError);
            if ((UserDS == null) || (UserDS.Tables[0] == null) || (UserDS.Tables[0].Rows.Count < 1))
            {
                // An empty result means no user-with-role row was found. A null DataSet means the
                // call failed, and strError carries the reason.
                if (UserDS != null && UserDS.Tables[0] != null && UserDS.Tables[0].Rows.Count < 1)
                {
                    throw (new System.Exception("未能找到用户" + nUserID + "的角色信息，请确认大小写。"));
                }
                else
                {
                    throw (new System.Exception(strError));
                }
            }

            // The user fields are assigned before the group query, so if that query then throws,
            // they stay updated while IsInitFlage keeps its previous value.
            m_UserID = nUserID;
            m_UserName = UserDS.Tables[0].Rows[0]["UserName"].ToString();
            // The cast needs Flag to come back as a boxed int. CheckUserIsFreeze treats 0 as
            // frozen.
            m_UserState = (int)UserDS.Tables[0].Rows[0]["Flag"];
            m_GroupCode = UserDS.Tables[0].Rows[0]["GroupCode"].ToString();
            m_RoleID = UserDS.Tables[0].Rows[0]["RoleID"].ToString();

            DataSet GroupCodeDS = myWcfService.ExceSQL("select * from M_GroupCode where GroupCode='" + EscapeSql(m_GroupCode) + "'", ref strError);
            if ((GroupCodeDS == null) || (GroupCodeDS.Tables[0] == null) || (GroupCodeDS.Tables[0].Rows.Count < 1))
            {
                throw (new System.Exception(strError));
            }
            m_GroupName = GroupCodeDS.Tables[0].Rows[0]["GroupName"].ToString();
            m_Levels = (int)GroupCodeDS.Tables[0].Rows[0]["Levels"];

            GroupCodeDS.Dispose();
            UserDS.Dispose();

            m_LoginDT = DateTime.Now;
            // Set last, so IsInitFlage is true only after both queries succeeded.
            m_IsInitFlage = true;
        }

        public Boolean IsInitFlage
        {
            get { return m_IsInitFlage; }
        }

        public string UserID
        {
            get { return m_UserID; }
        }

        public string UserName
        {
            get { return m_UserName; }
        }

        public string RoleID
        {
            get { return m_RoleID; }
        }

        public int UserState
        {
            get { return m_UserState; }
        }

        public string GroupCode
        {
            get { return m_GroupCode; }
        }

        public string GroupName
        {
            get { return m_GroupName; }
        }

        public DateTime LoginDT
        {
            get { return m_LoginDT; }
        }

        public DateTime AppStartDT
        {
            get { return m_AppStartDT; }
        }

        public int Levels
        {
            get { return m_Levels; }
        }

        public override string ToString()
        {
            if (m_IsInitFlage)
            {
                StringBuilder tStr = new StringBuilder();
                tStr.AppendLine("用户信息:编号=" + m_UserID.ToString() + ";名称=" + m_UserName.ToString() + ";状态=" + m_UserState.ToString());
                tStr.AppendLine("数据权限:分组号=" + m_GroupCode.ToString() + ";分组名称=" + m_GroupName.ToString() +";分组级别=" + m_Levels.ToString());
                tStr.AppendLine("附加信息:登陆时间=" + m_LoginDT.ToString() + ";软件运行时间=" + m_AppStartDT.ToString());

                return (tStr.ToString());
            }
            else
            {
                return ("未初始化用户。");
            }
        }

        /// <summary>
        /// 返回LoginUserInfo的唯一实例
        /// </summary>
        /// <returns></returns>
        public static LoginUserInfo getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Builds a quoted list from nScreenGroupCode up to the user's own group, dropping three
        /// characters per step and always ending with the user's code. Example: user 001 and screen
        /// 001002003 give '001002003','001002','001'. A screen code shorter than the user's yields
        /// only the user's code. Otherwise stripping stops at three characters or once the code is
        /// shorter than the user's; for example, user 001002 and screen 005006 give
        /// '005006','001002'.
        /// </summary>
        public static string GetGroupCodeListStrs(string nScreenGroupCode)
        {
            string UserGroupCode = getInstance().GroupCode;
            string strGroupCode = string.Empty;
            string ct1GroupCode = nScreenGroupCode;
            while ((!UserGroupCode.Equals(ct1GroupCode)) && (ct1GroupCode.Length >= UserGroupCode.Length))
            {
                if (strGroupCode != string.Empty)
                {
                    strGroupCode = strGroupCode + ",'" + EscapeSql(ct1GroupCode) + "'";
                }
                else
                {
                    strGroupCode = "'" + EscapeSql(ct1GroupCode) + "'";
                }

                if (ct1GroupCode.Length > 3)
                {
                    ct1GroupCode = ct1GroupCode.Substring(0, ct1GroupCode.Length - 3);
                }
                else
                {
                    break;
                }
            }

            if (strGroupCode != string.Empty)
            {
                strGroupCode = strGroupCode + ",'" + EscapeSql(UserGroupCode) + "'";
            }
            else
            {
                strGroupCode = "'" + EscapeSql(UserGroupCode) + "'";
            }

            return (strGroupCode);
        }

        /// <summary>
        /// 检查当前用户所在组是否被冻结
        /// </summary>
        /// <returns></returns>
        public Boolean CheckGroupPowerIsFreeze()
        {
            Boolean IsFreeze = false;

            string strWhere = string.Empty;
            int GroupLevel = this.Levels;
            string strGroupCode = this.GroupCode;
            // Adds Levels+1 codes, walking up three characters per pass; once the code is down to
            // three characters, it is repeated. Levels 2 with 001002003 gives
            // '001002003','001002','001', and Levels 3 adds '001' twice.
            while (GroupLevel >= 0)
            {
                strWhere += "'" + EscapeSql(strGroupCode) + "'";
                GroupLevel--;

                if (strGroupCode.Length > 3)
                {
                    strGroupCode = strGroupCode.Substring(0, strGroupCode.Length - 3);
                }

                if (GroupLevel >= 0)
                {
                    strWhere += ",";
                }
            }
            strWhere = " GroupCode in (" + strWhere + ")";

            SendService.SendService myWcfSandService = new SendService.SendService();
            string strError = null;
            // Any listed code with Flag=0 makes the result true.
            DataSet ds = myWcfSandService.ExceSQL("select * from M_GroupCode where" + strWhere + " and Flag=0 order by GroupCode", ref strError);
            if (ds == null)
            {
                throw (new System.Exception(strError));
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                IsFreeze = true;
            }

            return (IsFreeze);
        }

        /// <summary>
        /// 检查用户是否被冻结
        /// </summary>
        /// <returns></returns>
        public Boolean CheckUserIsFreeze()
        {
            Boolean IsFreeze = false;
            // UserState comes from S_User.Flag; 0 means frozen, and any other value does not.
            if (this.UserState == 0)
            {
                IsFreeze = true;
            }

            return (IsFreeze);
        }

        /// <summary>
        /// Returns false and leaves nTV untouched when no root group comes back. Otherwise it
        /// builds the whole tree before clearing nTV, so the old nodes stay until the new root is
        /// ready.
        /// </summary>
        public bool InitCurrGroupPower(TreeView nTV, bool nIsAdminFlag = false)
        {
            bool tReturnFlag = false;

            GroupPower tGP = GroupPower.getRootGroupPower(m_GroupCode, m_Levels, nIsAdminFlag);

            if (tGP == null)
            {
                return tReturnFlag;
            }

            TreeNode tn = new TreeNode();
            tn.Text = tGP.GroupName;

            string strToolTip = "顺序号：" + tGP.OrderID.ToString() + " 组编码：" + tGP.GroupCode;
            if (tGP.Count > 0)
            {
                strToolTip = strToolTip + " 共" + tGP.Count.ToString() + "个分组";
            }

            if (tGP.Flag == 0)
            {
                tn.NodeFont = new Font(nTV.Font, FontStyle.Italic);
                tn.ForeColor = Color.Red;
                strToolTip += "(已冻结)";
            }

            tn.ToolTipText = strToolTip;
            tn.Tag = tGP;
            // Node and group point at each other through Tag, so either can be reached from the
            // other.
            tGP.Tag = tn;

            CreateTreeNodes(tGP, tn, nTV);

            nTV.Nodes.Clear();
            nTV.Nodes.Add(tn);

            tReturnFlag = true;

            return tReturnFlag;
        }

        /// <summary>
        /// Depth-first: each child is added under nParentNode, then its own children are built
        /// recursively, with the same tooltip and frozen styling as the root.
        /// </summary>
        public static void CreateTreeNodes(GroupPower nParentGroupPower, TreeNode nParentNode, TreeView nTV)
        {
            if (nParentGroupPower.Count < 1)
            {
                return;
            }

            TreeNode nChildNode;
            foreach (GroupPower tGP in nParentGroupPower)
            {
                nChildNode = new TreeNode();
                nChildNode.Text = tGP.GroupName;

                string strToolTip = "顺序号：" + tGP.OrderID.ToString() + " 组编码：" + tGP.GroupCode;
                if (tGP.Count > 0)
                {
                    strToolTip = strToolTip + " 共" + tGP.Count.ToString() + "个分组";
                }

                if (tGP.Flag == 0)
                {
                    nChildNode.NodeFont = new Font(nTV.Font, FontStyle.Italic);
                    nChildNode.ForeColor = Color.Red;
                    strToolTip += "(已冻结)";
                }

                nChildNode.ToolTipText = strToolTip;
                nChildNode.Tag = tGP;
                tGP.Tag = nChildNode;

                nParentNode.Nodes.Add(nChildNode);

                if (tGP.Count > 0)
                {
                    CreateTreeNodes(tGP, nChildNode, nTV);
                }
            }
        }
    }
}
