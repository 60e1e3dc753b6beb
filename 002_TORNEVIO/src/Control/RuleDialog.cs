/*
 * Shows a modal dialog where the user names a new program and picks its screen rule and program
 * group. The screen rule supplies size, device and color. The constructor builds the controls, a
 * service client and the event wiring. The Load handler then fills the combos from two SQL queries
 * run through SendService, one for the logged-in user's screen rules and one for program groups.
 * When IsTypeA is set before showing, the caller's TypeA* values replace the loaded ones and the
 * inputs are locked. On Yes, btnYes_Click checks the input, splits the "WxH" size and copies the
 * choices into the Program* properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.BllService;
using TORNEVIO.Common;
using TORNEVIO.Model;
using TORNEVIO.SendService;

namespace TORNEVIO.Control
{
    public class RuleDialog : COM.Control.Base
    {
        #region 建構子
        public RuleDialog()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvetn();
        }
        #endregion

        #region 方法
        private void FormatVariable()
        {
            base.FormatConfig();
            this._header = new BllService.SecuritySoapHeader();
            this._header.SecurityCode = COM.Control.Base.SecurityCode;
            this._client = new BllService.BllService();
            this._client.SecuritySoapHeaderValue = this._header;
        }
        private void FormatControl()
        {
            new LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);

            this.cmbDevice.DisplayMember = "Message";
            this.cmbDevice.ValueMember = "Index";
            this.cmbDevice.DataSource = ScreenInfo.GetDeviceType();

            this.cmbColor.DisplayMember = "Message";
            this.cmbColor.ValueMember = "Index";
            this.cmbColor.DataSource = ScreenInfo.GetScreenType();

            this.txtName.Text = "New";

            new LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            List<EnumInfo> list = new List<EnumInfo>();
            if (COM.Control.Base.AppLang == "EN")
            {
                list.Add(new EnumInfo(1, "group"));
                list.Add(new EnumInfo(2, "auto"));
            }
            else
            {
                list.Add(new EnumInfo(1, "群编"));
                list.Add(new EnumInfo(2, "自适应"));
            }
            this.cmbTypeA.DisplayMember = "Message";
            this.cmbTypeA.ValueMember = "Index";
            this.cmbTypeA.DataSource = list;
            // Index 1 is the "auto" entry with value 2, so the dialog opens in auto mode.
            this.cmbTypeA.SelectedIndex = 1;

            // Calling the handler directly applies the default selection, which disables cmbRule,
            // because setting SelectedIndex in code does not raise SelectionChangeCommitted.
            this.cmbTypeA_SelectionChangeCommitted(this, new EventArgs());
        }
        private void RegionEvetn()
        {
            this.Load += new System.EventHandler(this.RuleDialog_Load);
            this.cmbRule.SelectionChangeCommitted += new System.EventHandler(this.cmbRule_SelectionChangeCommitted);
            this.cmbTypeA.SelectionChangeCommitted += new System.EventHandler(this.cmbTypeA_SelectionChangeCommitted);
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
        }

        private void ExeStateError(int? state)
        {
            // A null state makes the lifted comparison false, so null falls through to the general
            // error message, not the rank warning.
            if (state < 0)
            {
                new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty).ShowDialog(this);
            }
            else
            {
                new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty).ShowDialog(this);
            }
            // Setting No closes a modal dialog with a failure result.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 屏規格-寬
        /// </summary>
        public int ProgramWidth
        {
            // These Program* values are set only in btnYes_Click, and only when its check passes.
            set;
            get;
        }
        /// <summary>
        /// 屏規格-高
        /// </summary>
        public int ProgramHeight
        {
            set;
            get;
        }
        /// <summary>
        /// 屏規格-顯示設備
        /// </summary>
        public int ProgramDevice
        {
            set;
            get;
        }
        /// <summary>
        /// 屏規格-色彩
        /// </summary>
        public int ProgramColor
        {
            set;
            get;
        }
        /// <summary>
        /// 節目類型
        /// </summary>
        public int ProgramType
        {
            set;
            get;
        }
        /// <summary>
        /// 節目類型名稱
        /// </summary>
        public string ProgramTypeName
        {
            set;
            get;
        }
        /// <summary>
        /// 節目名稱
        /// </summary>
        public string ProgramName
        {
            set;
            get;
        }
        /// <summary>
        /// 读取属性TypeA，用于区分节目群编or自适应
        /// 1:群编 2:自适应
        /// </summary>
        public int ProgramTypeA
        {
            set;
            get;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 執行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // The check passes if a name is entered and at least one rule exists, or if IsTypeA is
            // true, in which case the fields hold the caller's fixed values.
            if ((this.txtName.Text.Trim().Length > 0 && this.cmbRule.Items.Count > 0) || this.IsTypeA)
            {
                // The width is the text before the first "x". For "128x64", IndexOf gives 3 and
                // Substring(0, 3) gives "128". Text with no "x" makes IndexOf return -1 and
                // Substring throw.
                this.ProgramWidth = Convert.ToInt32(this.txtSize.Text.Substring(0, this.txtSize.Text.IndexOf("x")));
                // The height is found by deleting the "128x" prefix, leaving "64".
                this.ProgramHeight = Convert.ToInt32(this.txtSize.Text.Replace(string.Format("{0}x", this.ProgramWidth.ToString()), string.Empty));
                this.ProgramDevice = Convert.ToInt32(this.cmbDevice.SelectedValue);
                this.ProgramColor = Convert.ToInt32(this.cmbColor.SelectedValue);
                this.ProgramType = Convert.ToInt32(this.cmbType.SelectedValue);
                this.ProgramTypeName = this.cmbType.Text.ToString();
                this.ProgramName = this.txtName.Text.Trim();
                this.ProgramTypeA = Convert.ToInt32(this.cmbTypeA.SelectedValue);
            }
            else
            {
                new COM.Control.Message("CHK_EMPTY", "TIT_WARNING", this.lblName.Name).ShowDialog(this);
                // btnYes has DialogResult.Yes, so it would close the form after the click.
                // Resetting to None keeps the dialog open after the warning.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion

        # region Type A 相关属性
        /// <summary>
        /// 读取属性IsTypeA，用于区分节目群编or自适应
        /// true:自适应, 需要隐藏相关控件
        /// fase:群编
        /// </summary>
        public bool IsTypeA
        {
            // IsTypeA and the TypeA* values below are read once in RuleDialog_Load, so they must
            // be set before the dialog is shown.
            set;
            get;
        }
        /// <summary>
        /// 当IsTypeA为true时，定义节目大小（宽x高）
        /// </summary>
        public string TypeASize
        {
            get;
            set;
        }
        /// <summary>
        /// 当IsTypeA为true时，定义节目设备类型
        /// </summary>
        public int TypeADevice
        {
            get;
            set;
        }
        /// <summary>
        /// 当IsTypeA为true时，定义节目颜色
        /// </summary>
        public int TypeAColor
        {
            get;
            set;
        }
        /// <summary>
        /// 当IsTypeA为true时，定义节目类型
        /// </summary>
        public string TypeAType
        {
            get;
            set;
        }
        /// <summary>
        /// 当IsTypeA为true时，定义节目名称
        /// </summary>
        public string TypeAName
        {
            get;
            set;
        }
        # endregion
        #region 成員
        /// <summary>
        /// This client is built in FormatVariable with the security header attached.
        /// </summary>
        private BllService.BllService _client;
        private BllService.SecuritySoapHeader _header;
        #endregion

        /// <summary>
        /// 禁用系统菜单属性ALT+F4禁用
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The system close command is dropped before the base handler sees it, so Alt+F4 and
            // the system menu cannot close the dialog. With ControlBox false, only the two buttons
            // or their Enter/Escape bindings close it.
            if (m.Msg == (int)WindowsMessages.WM_SYSCOMMAND && (int)m.WParam == (int)WindowsMessages.SC_CLOSE)
            {
                return;
            }
            base.WndProc(ref m);
        }
        # region
        private void RuleDialog_Load(object sender, EventArgs e)
        {
            // FormatControl runs first so that the device, color and TypeA lists exist before rule
            // values are selected in them.
            this.FormatControl();
            M_ProgramGroup.M_ProgramGroupDataTable programGroupDataTable = new M_ProgramGroup.M_ProgramGroupDataTable();
            string error = string.Empty;
            M_Screen.M_ScreenRuleDataTable ruleDataTable = new M_Screen.M_ScreenRuleDataTable();
            LoginUserInfo loginInfo = LoginUserInfo.getInstance();
            // The query returns one row per distinct combination of size, DeviceType and
            // ScreenType among the screens linked to this user. Size is formatted as "Width x
            // Height" joined with "x", which is the form btnYes_Click later splits. Single quotes
            // in UserID are doubled.
            string strSQL = "select * from (select CAST(B.Width AS varchar(20))+'x'+CAST(B.Height AS varchar(20)) AS Size,B.DeviceType AS DeviceType,B.ScreenType AS ScreenType from R_SectionFieldUser A,M_Screen B where A.UserID='" + Convert.ToString(loginInfo.UserID).Replace("'", "''") + "' and A.ScreenID=B.ScreenID) D group by D.Size,D.DeviceTYpe,D.ScreenType";
            SendService.SendService _service = new SendService.SendService();
            DataSet ds = _service.ExceSQL(strSQL, ref error);
            // A null DataSet means the first query failed. The error text is shown and the dialog
            // stays with empty rule and type lists.
            if (ds == null)
            {
                System.Windows.Forms.MessageBox.Show(error);
                return;
            }
            ruleDataTable.Load(ds.Tables[0].CreateDataReader());
            // When AppOfYBFlatFlage is set, only groups of Type 0, or of Type 1 whose GroupCode
            // starts with the user's GroupCode, are listed. Otherwise all groups are listed.
            strSQL = "SELECT ID,Title FROM M_ProgramGroup" + (AppInfo.getInstance().AppOfYBFlatFlage ? " where Type=0 or ((Type=1) and (GroupCode like '" + Convert.ToString(loginInfo.GroupCode).Replace("'", "''") + "%'))" : string.Empty);
            programGroupDataTable.Load(_service.ExceSQL(strSQL, ref error).Tables[0].CreateDataReader());
            int state = 1;
            // The rule table is kept in Tag so cmbRule_SelectionChangeCommitted can map a selected
            // index back to its row.
            this.cmbRule.Tag = ruleDataTable;
            if (state >= 0)
            {
                if (ruleDataTable.Rows.Count > 0)
                {
                    // Items are labelled 1..N in row order, so item index i-1 corresponds to row
                    // i-1 of the table. For 3 rows the items are "1", "2", "3".
                    for (int i = 1; i <= ruleDataTable.Rows.Count; i++)
                    {
                        this.cmbRule.Items.Add((i).ToString());
                    }
                }
                if (this.cmbRule.Items.Count > 0)
                {
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the first row's values are copied here by hand.
                    this.cmbRule.SelectedIndex = 0;
                    
                    this.txtSize.Text = (ruleDataTable.Rows[this.cmbRule.SelectedIndex] as M_Screen.M_ScreenRuleRow).Size;
                    this.cmbDevice.SelectedValue = (ruleDataTable.Rows[this.cmbRule.SelectedIndex] as M_Screen.M_ScreenRuleRow).DeviceType;
                    this.cmbColor.SelectedValue = (ruleDataTable.Rows[this.cmbRule.SelectedIndex] as M_Screen.M_ScreenRuleRow).ScreenType;
                }
                if (programGroupDataTable.Rows.Count > 0)
                {
                    this.cmbType.DisplayMember = "Title";
                    this.cmbType.ValueMember = "ID";
                    this.cmbType.DataSource = programGroupDataTable;
                }
            }

            // In TypeA mode the rule list is cleared and every input is filled from the TypeA*
            // properties and disabled. No is disabled too, so only Yes can close the dialog.
            if (this.IsTypeA == true)
            {
                this.cmbRule.Items.Clear();
                this.cmbRule.Enabled = false;
                this.txtSize.Text = this.TypeASize;
                this.txtSize.Enabled = false;
                this.cmbDevice.SelectedValue = this.TypeADevice;
                this.cmbDevice.Enabled = false;
                this.cmbColor.SelectedValue = this.TypeAColor;
                this.cmbColor.Enabled = false;
                // cmbType is a DropDownList, so setting Text only selects an item if a group title
                // matches exactly.
                this.cmbType.Text = this.TypeAType;
                this.cmbType.Enabled = false;
                this.txtName.Text = this.TypeAName;
                this.txtName.Enabled = false;
                this.btnNo.Enabled = false;
            }
        }
        #endregion
        #region rule event
        private void cmbRule_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The count guard covers the empty list and the TypeA case, where the items were
            // cleared.
            if (this.cmbRule.Items.Count > 0)
            {
                M_Screen.M_ScreenRuleDataTable ruleDataTable = this.cmbRule.Tag as M_Screen.M_ScreenRuleDataTable;
                int index = this.cmbRule.SelectedIndex;

                this.txtSize.Text = (ruleDataTable.Rows[index] as M_Screen.M_ScreenRuleRow).Size;
                this.cmbDevice.SelectedValue = (ruleDataTable.Rows[index] as M_Screen.M_ScreenRuleRow).DeviceType;
                this.cmbColor.SelectedValue = (ruleDataTable.Rows[index] as M_Screen.M_ScreenRuleRow).ScreenType;
            }
        }
        #endregion
        #region 
        private void cmbTypeA_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbTypeA.Items.Count > 0)
            {
                // Value 2 (auto) disables rule choice. Size, device and color keep whatever rule
                // was last applied, which is the first row on load.
                if (Convert.ToInt32(this.cmbTypeA.SelectedValue) == 2)
                {   //自适应 (屏规格可能不同不以控制)
                    this.cmbRule.Enabled = false;
                }
                else
                { //群编 (可控制屏规格)
                    this.cmbRule.Enabled = true;
                }
            }
        }
        #endregion

        #region 設計工具產生的程式碼
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.ComboBox cmbRule;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTypeA;
        private System.Windows.Forms.ComboBox cmbTypeA;

        /// <summary>
        /// Releases the designer container's components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Device and color combos start disabled and the size box is read-only, so these values
        /// only come from a rule row or the TypeA properties. Enter maps to btnYes and Escape to
        /// btnNo.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.lblRule = new System.Windows.Forms.Label();
            this.cmbRule = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTypeA = new System.Windows.Forms.Label();
            this.cmbTypeA = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(21, 199);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 12;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(102, 199);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 13;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // lblRule
            // 
            this.lblRule.AutoSize = true;
            this.lblRule.Location = new System.Drawing.Point(12, 68);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(29, 12);
            this.lblRule.TabIndex = 0;
            this.lblRule.Text = "Rule";
            // 
            // cmbRule
            // 
            this.cmbRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRule.FormattingEnabled = true;
            this.cmbRule.Location = new System.Drawing.Point(85, 65);
            this.cmbRule.Name = "cmbRule";
            this.cmbRule.Size = new System.Drawing.Size(97, 20);
            this.cmbRule.TabIndex = 1;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 94);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(29, 12);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "Size";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(12, 121);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(41, 12);
            this.lblDevice.TabIndex = 4;
            this.lblDevice.Text = "Device";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 147);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(35, 12);
            this.lblColor.TabIndex = 6;
            this.lblColor.Text = "Color";
            // 
            // cmbDevice
            // 
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.Enabled = false;
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(85, 118);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(97, 20);
            this.cmbDevice.TabIndex = 5;
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Enabled = false;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(85, 144);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(97, 20);
            this.cmbColor.TabIndex = 7;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(85, 91);
            this.txtSize.Name = "txtSize";
            this.txtSize.ReadOnly = true;
            this.txtSize.Size = new System.Drawing.Size(97, 21);
            this.txtSize.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 173);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(29, 12);
            this.lblType.TabIndex = 8;
            this.lblType.Text = "Type";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(85, 170);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(97, 20);
            this.cmbType.TabIndex = 9;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(85, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(97, 21);
            this.txtName.TabIndex = 11;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 10;
            this.lblName.Text = "Name";
            // 
            // lblTypeA
            // 
            this.lblTypeA.AutoSize = true;
            this.lblTypeA.Location = new System.Drawing.Point(12, 42);
            this.lblTypeA.Name = "lblTypeA";
            this.lblTypeA.Size = new System.Drawing.Size(35, 12);
            this.lblTypeA.TabIndex = 14;
            this.lblTypeA.Text = "TypeA";
            // 
            // cmbTypeA
            // 
            this.cmbTypeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeA.FormattingEnabled = true;
            this.cmbTypeA.Location = new System.Drawing.Point(85, 39);
            this.cmbTypeA.Name = "cmbTypeA";
            this.cmbTypeA.Size = new System.Drawing.Size(97, 20);
            this.cmbTypeA.TabIndex = 15;
            // 
            // RuleDialog
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(193, 238);
            this.ControlBox = false;
            this.Controls.Add(this.cmbTypeA);
            this.Controls.Add(this.lblTypeA);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.cmbDevice);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.cmbRule);
            this.Controls.Add(this.lblRule);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
