/*
 * Models a hierarchy of groups read from the M_GroupCode table, where each node is itself the list
 * of its child nodes and keeps a link to its parent. Queries go through the SendService web
 * service's ExceSQL and select every row whose code starts with a node's code, at that node's
 * level or deeper. Rows are ordered by code, so a node's row is followed by its whole subtree. The
 * static FlushGroupPower walks those rows with a shared row index: it attaches each row one level
 * deeper as a child, recurses into it, and then sorts each child list. The other members rebuild a
 * node, build a root, mirror a node into a TreeView, search, pick a free child code and delete a
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TORNEVIO.Common
{
    /// <summary>
    /// Children are the list's own items; add them through AddEx so that their parent link is set.
    /// </summary>
    class GroupPower : List<GroupPower>
    {
        #region 成员变量
        private GroupPower m_Parent;
        private string m_GroupName = string.Empty;
        private int m_OrderID = 0;
        private int m_Levels = 0;
        private string m_GroupCode = string.Empty;
        private string m_GroupDescription = string.Empty;
        /// <summary>
        /// Flag 1 marks an active group and 0 a frozen one. Non-admin queries keep only Flag=1
        /// rows, and the tree display shows a 0 node in italic red.
        /// </summary>
        private int m_Flag = 1;
        /// <summary>
        /// FlushGroupPowerAndTreeNode expects this to hold the TreeNode that displays this group
        /// and casts it without a check.
        /// </summary>
        private object m_Tag = null;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法，限用于根节点的创建。new GroupPower
        /// </summary>
        /// <param name="nGroupCode">分组编码</param>
        /// <param name="nGroupName">分组名称</param>
        /// <param name="nGroupDescription">分组描述</param>
        /// <param name="nLevels">级层</param>
        /// <param name="nOrderVlaue">顺序值</param>
        /// <param name="nFlag">是否冻结</param>
        public GroupPower(string nGroupCode, string nGroupName, string nGroupDescription, int nLevels, int nOrderVlaue, int nFlag)
        {
            m_GroupCode = nGroupCode;
            m_GroupName = nGroupName;
            m_GroupDescription = nGroupDescription;
            m_OrderID = nOrderVlaue;
            m_Levels = nLevels;
            m_Flag = nFlag;
        }

        /// <summary>
        /// 构造方法，限用于子节点的创建。new GroupPower
        /// </summary>
        /// <param name="nParentGroupPower">父分组节点</param>
        /// <param name="nGroupCode">分组编码</param>
        /// <param name="nGroupName">分组名称</param>
        /// <param name="nGroupDescription">分组描述</param>
        /// <param name="nLevels">级层</param>
        /// <param name="nOrderVlaue">顺序值</param>
        /// <param name="nFlag">是否冻结</param>
        public GroupPower(GroupPower nParentGroupPower ,string nGroupCode, string nGroupName, string nGroupDescription, 
            int nLevels, int nOrderVlaue, int nFlag)
        {
            m_Parent = nParentGroupPower;
            m_GroupCode = nGroupCode;
            m_GroupName = nGroupName;
            m_GroupDescription = nGroupDescription;
            m_OrderID = nOrderVlaue;
            m_Levels = nLevels;
            m_Flag = nFlag;
        }
        #endregion

        #region 属性定义
        /// <summary>
        /// 顺序值
        /// </summary>
        public int OrderID
        {
            get { return m_OrderID; }
            set { m_OrderID = value; }            
        }

        /// <summary>
        /// 层级数
        /// </summary>
        public int Levels
        {
            get { return m_Levels; }
            set { m_Levels = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }            
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string GroupDescription
        {
            get { return m_GroupDescription; }
            set { m_GroupDescription = value; }
        }

        /// <summary>
        /// 分组编码
        /// </summary>
        public string GroupCode
        {
            get { return m_GroupCode; }
            set { m_GroupCode = value; }            
        }

        /// <summary>
        /// 是否冻结标志
        /// </summary>
        public int Flag
        {
            get { return m_Flag; }
            set { m_Flag = value; }            
        }

        /// <summary>
        /// 父节点
        /// </summary>
        public GroupPower ParentGroupPower
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="nValue">要转义的字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSqlValue(string nValue)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal; for
            // example, a'b becomes a''b. A null result is concatenated as empty text.
            return nValue == null ? null : nValue.Replace("'", "''");
        }

        /// <summary>
        /// 子节点添加方法
        /// </summary>
        /// <param name="nGroupPower"></param>
        public void AddEx(GroupPower nGroupPower)
        {
            // The parent link is set before the node is appended, so every child added this way
            // can navigate back to this node.
            nGroupPower.ParentGroupPower = this;
            this.Add(nGroupPower);            
        }

        /// <summary>
        /// 刷新分组权限树
        /// </summary>
        public void FlushGroupPower(bool nIsAdminEdirGroupPower = false)
        {
            // Clears the children, then reloads this node's own fields and its subtree from the
            // database. The admin variant of the query also returns frozen rows.
            this.Clear();
            TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
            string ErrorStr = null;
            int CountID = 0;
            string sqlStr = string.Empty;
            if (nIsAdminEdirGroupPower)
            {
                sqlStr = "select GroupCode,GroupName,levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + this.Levels.ToString() + " and GroupCode like '" + EscapeSqlValue(this.GroupCode.ToString()) + "%' " +
                    " order by GroupCode";
            }
            else
            {
                sqlStr = "select GroupCode,GroupName,levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + this.Levels.ToString() + " and GroupCode like '" + EscapeSqlValue(this.GroupCode.ToString()) + "%' " +
                    " and Flag=1 order by GroupCode";
            }
            
            // A null DataSet signals failure, and the service's error text becomes the exception
            // message.
            DataSet ds = ws.ExceSQL(sqlStr, ref ErrorStr);
            if (ds == null)
            {
                throw new Exception(ErrorStr);
            }

            //必须首先清空
            this.Clear();

            //重置自己
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Row 0 is taken to be this node itself, because its code is a prefix of every
                // other matching code and so sorts first. GroupCode and Levels are not reloaded.
                this.GroupName = dt.Rows[CountID]["GroupName"].ToString();
                // These unboxing casts throw InvalidCastException if a column holds DBNull or a
                // value that is not an int.
                this.Flag = (int)dt.Rows[CountID]["Flag"];
                this.OrderID = (int)dt.Rows[CountID]["OrderValue"];
                this.GroupDescription = dt.Rows[CountID]["Remark"].ToString();

                //控制循环变量加1
                CountID++;

                //创建子系统节点
                if (dt.Rows.Count > CountID && this.Levels == ((int)dt.Rows[CountID]["levels"] - 1))
                {
                    FlushGroupPower(this, dt, ref CountID);
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// 刷新分组权限树，并修改或创建TreeNode节点，与TreeView的分组权限树同步．
        /// </summary>
        /// <param name="nTV"></param>
        public void FlushGroupPowerAndTreeNode(System.Windows.Forms.TreeView nTV, bool nIsAdminEdirGroupPower = false)
        {
            TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
            string ErrorStr = null;
            int CountID = 0;
            string sqlStr = string.Empty;
            if (nIsAdminEdirGroupPower)
            {
                sqlStr = "select GroupCode,GroupName,levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + this.Levels.ToString() + " and GroupCode like '" + EscapeSqlValue(this.GroupCode.ToString()) + "%' " +
                    " order by GroupCode";
            }
            else
            {
                sqlStr = "select GroupCode,GroupName,levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + this.Levels.ToString() + " and GroupCode like '" + EscapeSqlValue(this.GroupCode.ToString()) + "%' " +
                    " and Flag=1 order by GroupCode";
            }
            DataSet ds = ws.ExceSQL(sqlStr, ref ErrorStr);
            if (ds == null)
            {
                throw new Exception(ErrorStr);
            }

            //必须首先清空
            this.Clear();
            // The node is detached from its parent node or TreeView while it is rebuilt. Its index
            // is remembered so it can be reinserted at the same place.
            System.Windows.Forms.TreeNode CurTopNode = (System.Windows.Forms.TreeNode)this.Tag;
            CurTopNode.Nodes.Clear();
            bool isFirstNode = false;
            int pos = 0; ;
            System.Windows.Forms.TreeView parTreeView = CurTopNode.TreeView;
            System.Windows.Forms.TreeNode parTreeNode = CurTopNode.Parent;
            if (parTreeNode == null)
            {
                isFirstNode = true;
            }
            else
            {
                pos = parTreeNode.Nodes.IndexOf(CurTopNode);
            }
            CurTopNode.Remove();

            //重置自己
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                this.GroupName = dt.Rows[CountID]["GroupName"].ToString();
                this.Flag = (int)dt.Rows[CountID]["Flag"];
                this.OrderID = (int)dt.Rows[CountID]["OrderValue"];
                this.GroupDescription = dt.Rows[CountID]["Remark"].ToString();

                //控制循环变量加1
                CountID++;

                //创建子系统节点
                if (dt.Rows.Count > CountID && this.Levels == ((int)dt.Rows[CountID]["levels"] - 1))
                {
                    FlushGroupPower(this, dt, ref CountID);
                    // Tree nodes for the children are created only when at least one child row was
                    // loaded.
                    TORNEVIO.Common.LoginUserInfo.CreateTreeNodes(this, CurTopNode, nTV);
                }

                CurTopNode.Text = this.GroupName;
                // Tooltip example: order 5, code 001002 and three children give "顺序号：5 组编码：001002
                // 共3个分组".
                string tmpStr = "顺序号：" + this.OrderID.ToString() + " 组编码：" + this.GroupCode;
                if (this.Count>0)
                {
                   tmpStr=tmpStr+" 共" + this.Count.ToString() + "个分组";
                }
                if (this.Flag == 0)
                {
                    // Frozen groups are shown in italic red, based on the node's own font, or on
                    // the tree's font when the node has none.
                    CurTopNode.NodeFont = new System.Drawing.Font(CurTopNode.NodeFont ?? nTV.Font, System.Drawing.FontStyle.Italic);
                    CurTopNode.ForeColor = System.Drawing.Color.Red;
                    tmpStr += "(已冻结)";
                }
                else
                {
                    if(CurTopNode.NodeFont!=null)
                    {
                       // An active node that was earlier shown as frozen gets its regular font
                       // back.
                       if(CurTopNode.NodeFont.Italic==true)
                       {
                           CurTopNode.NodeFont = new System.Drawing.Font(CurTopNode.NodeFont, System.Drawing.FontStyle.Regular);
                           CurTopNode.ForeColor = CurTopNode.ForeColor;
                       }                     
                    }
                }
                
                CurTopNode.ToolTipText = tmpStr;
                // Reinsertion happens only inside this branch, so when the query returns no rows
                // the node stays detached.
                if (isFirstNode)
                {
                    parTreeView.Nodes.Add(CurTopNode);
                }
                else
                {
                    parTreeNode.Nodes.Insert(pos, CurTopNode);
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// 查找指定分组编码的节点
        /// </summary>
        /// <param name="nParentGroupPower">父节点</param>
        /// <param name="nGroupCode">分组编码</param>
        /// <returns>返回该节点，若返回为NULL，表示未找到．</returns>
        public GroupPower FindGroupCodeNode(GroupPower nParentGroupPower, string nGroupCode)
        {
            // Performs a depth-first, pre-order search that starts at nParentGroupPower, not at
            // the instance it is called on. It checks that node, then each child in list order,
            // recursing into a child before moving to the child's next sibling. It returns the
            // first match, or null.
            GroupPower rtnValue = null;
            if (nParentGroupPower.GroupCode.Equals(nGroupCode) == true)
            {
                rtnValue = nParentGroupPower;
            }
            else
            {
                if (nParentGroupPower.Count > 0)
                {
                    foreach (GroupPower gp in nParentGroupPower)
                    {
                        if (gp.GroupCode.Equals(nGroupCode) == true)
                        {
                            rtnValue = gp;
                            break;
                        }
                        else
                        {
                            //分层向下查找编码
                            rtnValue = FindGroupCodeNode(gp, nGroupCode);
                            if (rtnValue != null)
                            {
                                break;//跳出循环
                            }
                        }
                    }                    
                }
            }
            return rtnValue;
        }

        /// <summary>
        /// 获取分组编码树的根节点
        /// </summary>
        /// <param name="nGroupCode">要获取的分组编码</param>
        /// <param name="nLevels">层级</param>
        /// <returns>含有指示定编码的分组节点</returns>
        public static GroupPower getRootGroupPower(string nGroupCode, int nLevels, bool nIsAdminEdirGroupPower = false)
        {
            
            // Builds a new root from the first matching row, using the same query as the instance
            // refresh; returns null when no row matches.
            TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
            string ErrorStr=null;
            int CountID = 0;
            GroupPower rtnValue = null;
            string sqlStr = string.Empty;
            if (nIsAdminEdirGroupPower)
            {
                sqlStr = "select GroupCode,GroupName,Levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + nLevels.ToString() + 
                    " and GroupCode like '" + EscapeSqlValue(nGroupCode) + "%' order by GroupCode";
            }
            else
            {
                sqlStr = "select GroupCode,GroupName,Levels,OrderValue,Flag,Remark from M_GroupCode where Levels>=" + nLevels.ToString() +
                  " and GroupCode like '" + EscapeSqlValue(nGroupCode) + "%' and Flag=1 order by GroupCode";
            }
            DataSet ds = ws.ExceSQL(sqlStr, ref ErrorStr);
            if (ds == null)
            {
                throw new Exception(ErrorStr);
            }

            //重置自己
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                rtnValue = new GroupPower(dt.Rows[CountID]["GroupCode"].ToString(), dt.Rows[CountID]["GroupName"].ToString(),
                    dt.Rows[CountID]["Remark"].ToString(),
                    (int)dt.Rows[CountID]["Levels"], (int)dt.Rows[CountID]["OrderValue"], (int)dt.Rows[CountID]["Flag"]);                

                //控制循环变量加1
                CountID++;

                //创建子系统节点
                if (dt.Rows.Count > CountID && rtnValue.Levels == ((int)dt.Rows[CountID]["levels"] - 1))
                {
                    FlushGroupPower(rtnValue, dt, ref CountID);
                }
            }
            ds.Dispose();
            return rtnValue;
        }

        /// <summary>
        /// 刷新方法
        /// FlushGroupPower
        /// </summary>
        /// <param name="nGroupPower"></param>
        /// <param name="nDt"></param>
        /// <param name="nCountID"></param>
        public static void FlushGroupPower(GroupPower nGroupPower, DataTable nDt, ref int nCountID)
        {
            // Precondition: nCountID must index an existing row, which every caller checks.
            // Example: rows 001 L1, 001001 L2, 001001001 L3 and 001002 L2, with root 001 and index
            // 1. First 001001 is added; because the next row is one level deeper, the recursive
            // call adds 001001001. That call returns at index 3, because level 2 is not 4. The
            // loop then adds 001002, the index reaches 4, and the break ends the walk.
            GroupPower tmpGroupPower;
            // The loop continues only while the current row is a direct child of this node. A
            // shallower row belongs to an ancestor and ends this level.
            while (nGroupPower.Levels == ((int)nDt.Rows[nCountID]["levels"] - 1))
            {
                tmpGroupPower = new GroupPower(nGroupPower,
                    nDt.Rows[nCountID]["GroupCode"].ToString(), nDt.Rows[nCountID]["GroupName"].ToString(),
                    nDt.Rows[nCountID]["Remark"].ToString(),
                    (int)nDt.Rows[nCountID]["levels"], (int)nDt.Rows[nCountID]["OrderValue"], (int)nDt.Rows[nCountID]["Flag"]);

                nGroupPower.AddEx(tmpGroupPower);                               

                //控制循环变量加1
                nCountID++;

                //创建子系统节点
                if (nDt.Rows.Count > nCountID)
                {
                    // The recursive call consumes the child's whole subtree and returns with
                    // nCountID at the first row that is not a direct child of that child.
                    if (tmpGroupPower.Levels == ((int)nDt.Rows[nCountID]["levels"] - 1))
                    {
                        FlushGroupPower(tmpGroupPower, nDt, ref nCountID);
                    }
                    else
                    {
                        // Rows more than one level below the new child have no parent row in the
                        // result, so they are skipped. An example is the children of a frozen
                        // group that the Flag=1 filter left out.
                        while(nDt.Rows.Count > nCountID && tmpGroupPower.Levels < ((int)nDt.Rows[nCountID]["levels"] - 1))
                        {
                            //没有下级节点
                            nCountID++;                          
                        }
                    }
                }

                //跳出外循环
                if (nDt.Rows.Count <= nCountID)
                {
                    break;
                }
            }

            // Children are re-sorted with PointComparer once the whole level has been loaded.
            nGroupPower.Sort(new PointComparer());
        }

        /// <summary>
        /// 获取给定字符串节点分组编码的下一个未使用的分组编号.
        /// </summary>
        /// <param name="nParentGroupCode">给定分组编码字符串</param>
        /// <returns>返回给定字符串节点分组编码的下一个未使用的分组编号．若返回是空字符串，则表示当前分组下的所有分组编码已经用尽．</returns>
        public static string GetEmptyGroupCodeStr(string nParentGroupCode, int nLevels)
        {
            TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
            string ErrorStr = string.Empty;
            string rtnValue = string.Empty;
            // Lists the existing codes exactly one level below the parent, in code order, so the
            // loop can compare them with the candidates in sequence.
            DataSet ds = ws.ExceSQL("select GroupCode from M_GroupCode where Levels=" + (nLevels + 1).ToString() +
                " and GroupCode like '" + EscapeSqlValue(nParentGroupCode) + "%' order by GroupCode", ref ErrorStr);
            if (ds == null)
            {
                // A failed query shows the error and also returns an empty string, the same value
                // as an exhausted range.
                System.Windows.Forms.MessageBox.Show(ErrorStr);
                return rtnValue;
            }
            // More than 999 children means every three-digit suffix from 001 to 999 is taken; an
            // empty string reports this.
            if (ds.Tables[0].Rows.Count > 999)
            {
                return rtnValue;
            }
            string tmpTwoGroupCode = null;
            int CountID = 0;
            DataTable dt = ds.Tables[0];
            
            // Returns the first gap by comparing the i-th candidate with the i-th sorted row.
            // Example: parent 005 with children 005001, 005002 and 005004 matches at 1 and 2. At
            // 3, the candidate 005003 differs from 005004 and is returned. With no children,
            // 005001 is returned at once.
            for (int i = 1; i < 1000; i++)
            {
                tmpTwoGroupCode = nParentGroupCode + string.Format("{0:000}", i);
                //比较该编码在数据集中是否存在
                if (dt.Rows.Count < i || dt.Rows[CountID]["GroupCode"].ToString().Equals(tmpTwoGroupCode) == false)
                {
                    //找到了
                    rtnValue = tmpTwoGroupCode;
                    break;
                }
                else
                {
                    //此编码已使用，进行下一个查找
                    CountID++;
                }
            }

            ds.Dispose();
            return rtnValue;
        }

        public static bool DeleteGroupCode(string nGroupCode, ref string nErrorStr)
        {
            TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
            // Succeeds when the service reports more than zero affected rows; its error text comes
            // back through nErrorStr.
            int rtnValue = ws.DeleteGroupCode(nGroupCode, ref nErrorStr);            
            if(rtnValue>0)
            {
                return true;
            }
            return false;
        }
    }
}
