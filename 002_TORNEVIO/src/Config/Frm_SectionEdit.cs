/*
 * Dialog for adding or changing one user's edit permission over a range of section positions on
 * one screen, or on several screens at once, kept as rows of R_SectionFieldUser. A caller picks
 * the mode with InitInfoAdd, InitBatchInfoAdd or InitInfoEdit, each of which loads the selectable
 * users and fills the screen fields, then shows the form and reads IsSave after it closes. Save
 * checks the range, asks the database for any range already held by the chosen user that overlaps
 * it, and only when there is none runs an insert or update through SendService. The Save button is
 * switched on by one shared change handler.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEVIO.Config
{
    public class Frm_SectionEdit : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tB_ScreenID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox tB_SectionID_Start;
        private System.Windows.Forms.MaskedTextBox tB_SectionID_End;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cB_EditUserList;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tB_ScreenName;
        /// <summary>
        /// Set to true only after the insert or update succeeds, just before the form closes;
        /// closing by Cancel leaves it false.
        /// </summary>
        private bool m_IsSave;
        /// <summary>
        /// True for single or batch add, false for edit; picks the SQL branch in bt_Save_Click and
        /// the enabling rule in the change handler.
        /// </summary>
        private bool m_IsAdd;
        private bool m_IsBatchAdd;
        /// <summary>
        /// User IDs parallel to the combo box items, so SelectedIndex maps straight to an ID;
        /// filled by InitEditUserID.
        /// </summary>
        private string[] m_EditUserIDStrs;
        /// <summary>
        /// In batch mode this is -1 and the comma-separated screen list in tB_ScreenID is used
        /// instead.
        /// </summary>
        private int m_CurrScreenID;
        /// <summary>
        /// Upper limit for the range end; in batch mode it holds the minimum passed by the caller,
        /// so the range must fit every listed screen.
        /// </summary>
        private int m_CurrMaxSectionCount;
        /// <summary>
        /// Start, end and user of the row being edited, used to exclude that row from the overlap
        /// check and to find it in the update.
        /// </summary>
        private int m_CurrSectionID_Start;
        private int m_CurrSectionID_End;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tB_ScreenID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tB_SectionID_Start = new System.Windows.Forms.MaskedTextBox();
            this.tB_SectionID_End = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cB_EditUserList = new System.Windows.Forms.ComboBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tB_ScreenName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "屏ID：";
            // 
            // tB_ScreenID
            // 
            this.tB_ScreenID.Location = new System.Drawing.Point(117, 18);
            this.tB_ScreenID.Name = "tB_ScreenID";
            this.tB_ScreenID.Size = new System.Drawing.Size(191, 21);
            this.tB_ScreenID.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "节目位置起号：";
            // 
            // tB_SectionID_Start
            // 
            this.tB_SectionID_Start.Location = new System.Drawing.Point(117, 93);
            this.tB_SectionID_Start.Mask = "99999";
            this.tB_SectionID_Start.Name = "tB_SectionID_Start";
            this.tB_SectionID_Start.Size = new System.Drawing.Size(76, 21);
            this.tB_SectionID_Start.TabIndex = 3;
            this.tB_SectionID_Start.TextChanged += new System.EventHandler(this.tB_SectionID_Start_TextChanged);
            // 
            // tB_SectionID_End
            // 
            this.tB_SectionID_End.Location = new System.Drawing.Point(117, 132);
            this.tB_SectionID_End.Mask = "99999";
            this.tB_SectionID_End.Name = "tB_SectionID_End";
            this.tB_SectionID_End.Size = new System.Drawing.Size(76, 21);
            this.tB_SectionID_End.TabIndex = 5;
            this.tB_SectionID_End.ValidatingType = typeof(int);
            this.tB_SectionID_End.TextChanged += new System.EventHandler(this.tB_SectionID_Start_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "节目位置止号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "编缉用户：";
            // 
            // cB_EditUserList
            // 
            this.cB_EditUserList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_EditUserList.FormattingEnabled = true;
            this.cB_EditUserList.Location = new System.Drawing.Point(117, 172);
            this.cB_EditUserList.Name = "cB_EditUserList";
            this.cB_EditUserList.Size = new System.Drawing.Size(191, 20);
            this.cB_EditUserList.TabIndex = 7;
            this.cB_EditUserList.SelectedIndexChanged += new System.EventHandler(this.tB_SectionID_Start_TextChanged);
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(53, 229);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 8;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(211, 229);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 9;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "屏名称：";
            // 
            // tB_ScreenName
            // 
            this.tB_ScreenName.Location = new System.Drawing.Point(117, 54);
            this.tB_ScreenName.Name = "tB_ScreenName";
            this.tB_ScreenName.Size = new System.Drawing.Size(191, 21);
            this.tB_ScreenName.TabIndex = 11;
            // 
            // Frm_SectionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 290);
            this.Controls.Add(this.tB_ScreenName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.cB_EditUserList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tB_SectionID_End);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tB_SectionID_Start);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tB_ScreenID);
            this.Controls.Add(this.label1);
            this.Name = "Frm_SectionEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "节目位置权限编缉/增加";
            this.Load += new System.EventHandler(this.Frm_SectionEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Snapshot of the field texts taken by CheckValueChanged(true); edit mode compares against
        /// it to decide whether Save is enabled.
        /// </summary>
        private string m_CurrValueStr = string.Empty;
        private string m_CurrScreenName = string.Empty;
        private string m_CurrGroupCode = string.Empty;
        private string m_CurrEditUserID = string.Empty;
        public Frm_SectionEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public bool IsSave
        {
            get { return m_IsSave; }
        }

        private void bt_Save_Click(object sender, System.EventArgs e)
        {
            int SectionID_Start;
            int SectionID_End;
            // An empty masked box fails to parse and gives 0, so it is caught by the start-below-1
            // check.
            int.TryParse(tB_SectionID_Start.Text.Trim(), out SectionID_Start);
            int.TryParse(tB_SectionID_End.Text.Trim(), out SectionID_End);
            if (SectionID_Start < 1)
            {
                MessageBox.Show("节目位置起号必需是大于等于1的整数。");
                tB_SectionID_Start.Focus();
                return;
            }
            if (SectionID_Start > SectionID_End)
            {
                MessageBox.Show("节目位置起号不能大于节目位置止号。");
                tB_SectionID_Start.Focus();
                return;
            }
            // Example: with a maximum of 40, a range of 30 to 45 is refused here and focus goes to
            // the end box.
            if (SectionID_End > m_CurrMaxSectionCount)
            {
                MessageBox.Show("节目位置止号不能大于此屏最大节目位置号" + m_CurrMaxSectionCount.ToString() + "。");
                tB_SectionID_End.Focus();
                return;
            }
            if (cB_EditUserList.SelectedIndex < 0)
            {
                MessageBox.Show("必需选择相应的节目编缉用户。");
                cB_EditUserList.Focus();
                return;
            }
            string strErr = string.Empty;
            TORNEVIO.SendService.SendService sendService = new TORNEVIO.SendService.SendService();
            string strSQL = string.Empty;
            string strTmp1;
            string strTmp2;
            strTmp1 = tB_SectionID_Start.Text.Trim();
            strTmp2 = tB_SectionID_End.Text.Trim();
            // Single quotes in the ID are doubled so it fits inside the quoted SQL literal.
            string strUserID = m_EditUserIDStrs[cB_EditUserList.SelectedIndex];
            string strUserIDSql = strUserID.Replace("'", "''");
            string strEditUserIDSql = m_CurrEditUserID.Replace("'", "''");

            DataSet objTmpDtStat = null;
            if (m_IsAdd)
            {
                if (m_IsBatchAdd)
                {
                    // Two ranges overlap when an end of the new range lies inside an old range, or
                    // an end of an old range lies inside the new one. Example: old 5 to 10 against
                    // new 8 to 12 matches because 8 is between 5 and 10; new 1 to 20 matches
                    // because old start 5 lies between 1 and 20.
                    strSQL = "select ScreenID,SectionID_Start,SectionID_End from R_SectionFieldUser where ScreenID in (" + tB_ScreenID.Text + ") and UserID='" + strUserIDSql + "' and " +
                          "(((SectionID_Start<=" + strTmp1 + " and SectionID_End>=" + strTmp1 + ") or (SectionID_Start<=" + strTmp2 + " and SectionID_End>=" + strTmp2 + ")) or ((SectionID_Start>=" + strTmp1 + " and SectionID_Start<=" + strTmp2 + ") or (SectionID_End>=" + strTmp1 + " and SectionID_End<=" + strTmp2 + ")))";
                }
                else
                {
                    strSQL = "select ScreenID,SectionID_Start,SectionID_End from R_SectionFieldUser where ScreenID=" + m_CurrScreenID + " and UserID='" + strUserIDSql + "' and " +
                          "(((SectionID_Start<=" + strTmp1 + " and SectionID_End>=" + strTmp1 + ") or (SectionID_Start<=" + strTmp2 + " and SectionID_End>=" + strTmp2 + ")) or ((SectionID_Start>=" + strTmp1 + " and SectionID_Start<=" + strTmp2 + ") or (SectionID_End>=" + strTmp1 + " and SectionID_End<=" + strTmp2 + ")))";
                }
                // A null result means the query failed and strErr holds the message.
                objTmpDtStat = sendService.ExceSQL(strSQL, ref strErr);
                if (objTmpDtStat == null)
                {
                    MessageBox.Show(strErr);
                    return;
                }
                if (objTmpDtStat.Tables[0].Rows.Count > 0)
                {
                    // Only the first overlapping row is reported, even when several conflict.
                    MessageBox.Show("用户" + strUserID + "在此屏" + objTmpDtStat.Tables[0].Rows[0]["ScreenID"].ToString() + "已经存在对节目位置" + objTmpDtStat.Tables[0].Rows[0]["SectionID_Start"].ToString() + "至" + objTmpDtStat.Tables[0].Rows[0]["SectionID_End"].ToString()
                                    + "的编缉权限,屏位置对于单个用户只能分配一次！");
                    tB_SectionID_Start.Focus();
                    objTmpDtStat.Dispose();
                    return;
                }
                objTmpDtStat.Dispose();

                if (m_IsBatchAdd)
                {
                    strSQL = "";
                    // One insert per screen ID, joined with semicolons and sent in a single call
                    // below.
                    string[] strScreenIDs = tB_ScreenID.Text.Split(new char[] { ',' });
                    for (int L = 0; L < strScreenIDs.Length; L++)
                    {
                        strSQL += "insert into R_SectionFieldUser(ScreenID,SectionID_Start,SectionID_End,UserID) values(" + strScreenIDs[L] + "," + strTmp1 + "," + strTmp2 + ",'" + strUserIDSql + "');";
                    }
                }
                else
                {
                    strSQL = "insert into R_SectionFieldUser(ScreenID,SectionID_Start,SectionID_End,UserID) values(" + m_CurrScreenID + "," + strTmp1 + "," + strTmp2 + ",'" + strUserIDSql + "')";
                }
            }
            else
            {
                // Rows whose start equals the original start and whose user is the original user
                // are excluded, so the row being edited does not clash with itself when the user
                // is kept.
                strSQL = "select ScreenID,SectionID_Start,SectionID_End from R_SectionFieldUser where ScreenID=" + m_CurrScreenID + " and UserID='" + strUserIDSql + "' and (not ((SectionID_Start= " + m_CurrSectionID_Start + ") and (UserID='" + strEditUserIDSql + "')))and " +
                          "(((SectionID_Start<=" + strTmp1 + " and SectionID_End>=" + strTmp1 + ") or (SectionID_Start<=" + strTmp2 + " and SectionID_End>=" + strTmp2 + ")) or ((SectionID_Start>=" + strTmp1 + " and SectionID_Start<=" + strTmp2 + ") or (SectionID_End>=" + strTmp1 + " and SectionID_End<=" + strTmp2 + ")))";
                objTmpDtStat = sendService.ExceSQL(strSQL, ref strErr);
                if (objTmpDtStat == null)
                {
                    MessageBox.Show(strErr);
                    return;
                }
                if (objTmpDtStat.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("用户" + strUserID + "在此屏" + objTmpDtStat.Tables[0].Rows[0]["ScreenID"].ToString() + "已经存在对节目位置" + objTmpDtStat.Tables[0].Rows[0]["SectionID_Start"].ToString() + "至" + objTmpDtStat.Tables[0].Rows[0]["SectionID_End"].ToString()
                                    + "的编缉权限,屏位置对于单个用户只能分配一次！");
                    tB_SectionID_Start.Focus();
                    objTmpDtStat.Dispose();
                    return;
                }
                objTmpDtStat.Dispose();
                strSQL = "";
                // The row is found by its original screen, user, start and end, so changing any of
                // them rewrites that same row.
                strSQL += "update R_SectionFieldUser set SectionID_Start=" + strTmp1 + ",SectionID_End=" + strTmp2 + ",UserID='" + strUserIDSql + "' where ScreenID=" + m_CurrScreenID + " and UserID='" + strEditUserIDSql + "' and SectionID_Start=" + m_CurrSectionID_Start 
                    + " and SectionID_End=" + m_CurrSectionID_End + ";";

            }
            // Writes go through ExceSQLEx; as with reads, null signals failure and the form stays
            // open.
            objTmpDtStat = sendService.ExceSQLEx(strSQL, ref strErr);
            if (objTmpDtStat == null)
            {
                MessageBox.Show(strErr);
                return;
            }
            objTmpDtStat.Dispose();
            m_IsSave = true;
            this.Close();
        }

        /// <summary>
        /// Shared setup for single-screen modes: loads the users for the group first, then records
        /// the screen identity and range limit.
        /// </summary>
        private void InitInfo(int nScreenID, string nScreenName, int nMaxCount, string nGroupCode)
        {
            InitEditUserID(nGroupCode);

            tB_ScreenID.Text = nScreenID.ToString();
            tB_ScreenName.Text = nScreenName;
            m_CurrScreenID = nScreenID;
            m_CurrScreenName = nScreenName;
            m_CurrGroupCode = nGroupCode;
            m_CurrMaxSectionCount = nMaxCount;
        }
        public void InitInfoAdd(int nScreenID, string nScreenName, int nMaxCount, string nGroupCode)
        {
            m_IsAdd = true;
            m_IsBatchAdd = false;
            this.Text = "增加屏节目位置段编缉权限设置";
            InitInfo(nScreenID, nScreenName, nMaxCount, nGroupCode);
        }
        /// <summary>
        /// Batch variant: nScreenIDStr is a comma-separated list used both in the overlap query and
        /// to build one insert per screen.
        /// </summary>
        public void InitBatchInfoAdd(string nScreenIDStr, string nScreenNameStr, int nMinSectionCount, string nGroupCode)
        {
            m_IsAdd = true;
            m_IsBatchAdd = true;
            this.Text = "批量增加屏节目位置段编缉权限设置";
            InitEditUserID(nGroupCode);
            tB_ScreenID.Text = nScreenIDStr;
            tB_ScreenName.Text = nScreenNameStr;

            m_CurrScreenID = -1;
            m_CurrScreenName = string.Empty;
            m_CurrGroupCode = nGroupCode;
            m_CurrMaxSectionCount = nMinSectionCount;
        }
        public void InitInfoEdit(int nScreenID, string nScreenName, int nMaxCount, string nGroupCode, DataRow nRow)
        {
            m_IsAdd = false;
            this.Text = "修改屏节目位置段编缉权限设置";
            InitInfo(nScreenID, nScreenName, nMaxCount, nGroupCode);
            
            // The casts need these columns to hold int values in the passed row.
            m_CurrSectionID_Start = (int)nRow["SectionID_Start"];
            m_CurrSectionID_End = (int)nRow["SectionID_End"];
            m_CurrEditUserID = nRow["UserID"].ToString();
            // Setting these texts fires the change handler before the snapshot exists, which
            // briefly enables Save; the explicit handler call below resets it once the snapshot is
            // taken.
            tB_SectionID_Start.Text = m_CurrSectionID_Start.ToString();
            tB_SectionID_End.Text = m_CurrSectionID_End.ToString();
            // If the stored user is no longer in the list, IndexOf gives -1 and no user is
            // selected.
            cB_EditUserList.SelectedIndex = IndexOf(m_CurrEditUserID);
            // Records the loaded values as the baseline, so Save stays disabled until something
            // differs.
            CheckValueChanged(true);

            tB_SectionID_Start_TextChanged(this, new EventArgs());
        }

        public void InitEditUserID(string nGroupCode)
        {
            string strErr = string.Empty;
            string strTmp = TORNEVIO.Common.LoginUserInfo.GetGroupCodeListStrs(nGroupCode);
            // Restricts users to the group codes returned for nGroupCode, which are inserted into
            // the IN list as given.
            string strSQLUser = " A.GroupCode in (" + strTmp + ")";
            TORNEVIO.SendService.SendService sendService = new TORNEVIO.SendService.SendService();
            // Only active users in active groups whose role, other than Root, has the EditConfig
            // menu are offered.
            DataSet objTmpDs = sendService.ExceSQL("select A.UserID As UserID,A.UserName AS UserName from S_User A,M_GroupCode B,R_UserRole C,R_RoleMenu D where A.Flag=1 and  " + strSQLUser + " and A.GroupCode=B.GroupCode and B.Flag=1 and A.UserID=C.UserID and C.RoleID=D.RoleID and (not (C.RoleID='Root')) and D.MenuID='EditConfig'", ref strErr);
            if (objTmpDs == null)
            {
                MessageBox.Show(strErr);
                return;
            }
            // With no rows, the array and the combo items are left as they were.
            if (objTmpDs.Tables[0].Rows.Count > 0)
            {
                DataTable dt = objTmpDs.Tables[0];

                m_EditUserIDStrs = new string[dt.Rows.Count];
                cB_EditUserList.Items.Clear();
                for (int s = 0; s < dt.Rows.Count; s++)
                {
                    m_EditUserIDStrs[s] = dt.Rows[s]["UserID"].ToString();
                    // Items show name with the ID in parentheses; the ID itself is taken from
                    // m_EditUserIDStrs by index.
                    cB_EditUserList.Items.Add(dt.Rows[s]["UserName"].ToString() + "(" + m_EditUserIDStrs[s] + ")");
                }
                // No user is preselected, so add mode needs an explicit choice before Save is
                // enabled.
                cB_EditUserList.SelectedIndex = -1;
            }
            objTmpDs.Dispose();
        }
        /// <summary>
        /// Linear search for an exact, case-sensitive match; returns the first index found, or -1.
        /// </summary>
        public int IndexOf(string nUserID)
        {
            int nReturn = -1;
            for (int s = 0; s < m_EditUserIDStrs.Length; s++)
            {
                if (m_EditUserIDStrs[s].Equals(nUserID))
                {
                    nReturn = s;
                    break;
                }
            }
            return nReturn;
        }

        /// <summary>
        /// 检测取值是否已经改变。
        /// </summary>
        /// <param name="nIsFirst">是否为第一次</param>
        /// <returns>true 已经修改过 false 没有修改</returns>
        public bool CheckValueChanged(bool nIsFirst = false)
        {
            // Compares the current field texts with the stored snapshot. Only when nIsFirst is
            // true and they differ is the snapshot replaced, so later calls keep comparing against
            // the loaded values.
            bool nReturn = false;
            string strSQL = GetSelectStat();
            if (!strSQL.Equals(m_CurrValueStr))
            {
                nReturn = true;
                if (nIsFirst)
                {
                    m_CurrValueStr = strSQL;
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Joins the five displayed texts, one per line, into the string the change check compares;
        /// the combo part is the display text, not the ID.
        /// </summary>
        public string GetSelectStat()
        {
            StringBuilder nReturn = new StringBuilder();
            nReturn.AppendLine(tB_ScreenID.Text.Trim());
            nReturn.AppendLine(tB_ScreenName.Text.Trim());
            nReturn.AppendLine(tB_SectionID_Start.Text.Trim());
            nReturn.AppendLine(tB_SectionID_End.Text.Trim());
            nReturn.AppendLine(cB_EditUserList.Text.Trim());
            return nReturn.ToString();
        }

        private void Frm_SectionEdit_Load(object sender, EventArgs e)
        {
            // The screen ID and name are shown for reference only; just the range and user are
            // edited here.
            tB_ScreenID.Enabled = false;
            tB_ScreenName.Enabled = false;
        }

        /// <summary>
        /// Handles both range boxes and the user combo. Add mode needs both boxes non-empty and a
        /// user chosen; edit mode needs any field to differ from the snapshot. Range values are
        /// checked only on Save.
        /// </summary>
        private void tB_SectionID_Start_TextChanged(object sender, EventArgs e)
        {
            if (m_IsAdd)
            {
                if ((tB_SectionID_Start.Text.Trim().Length > 0) && (tB_SectionID_End.Text.Trim().Length > 0) && (cB_EditUserList.SelectedIndex >= 0))
                {
                    bt_Save.Enabled = true;
                }
                else
                {
                    bt_Save.Enabled = false;
                }
            }
            else
            {
                if (CheckValueChanged())
                {
                    bt_Save.Enabled = true;
                }
                else
                {
                    bt_Save.Enabled = false;
                }
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without touching m_IsSave, so the caller sees no change.
            this.Close();
        }

    }
}
