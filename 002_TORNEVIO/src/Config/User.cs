/*
 * A window for managing user accounts and their role assignments through a ConfigService web
 * service. The constructor builds the controls, creates the service client with a security header
 * and empty typed tables, and wires the handlers, and Load binds the grid to _dtUser and clears
 * the editor. Refresh fills the user table, the role table and the roles held by a user through
 * ref parameters, and clicking a grid row reloads the roles for that one user. Add, update and
 * delete edit _dtUser locally and then send the whole table with UserSetData. Role assignment
 * sends the checked tree nodes as R_UserRole rows, and any null or negative service state goes to
 * ExeStateError.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using COM.Control;
using COM.Library;
using TORNEVIO.Common;
using TORNEVIO.ConfigService;

using Message = COM.Control.Message;

#endregion

namespace TORNEVIO.Config
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public class User : Child
    {
        /// <summary>
        /// Only touched by Dispose; InitializeComponent here never assigns it, so the null guard
        /// there decides whether anything is disposed.
        /// </summary>
        private IContainer components;
        private ToolStrip toolMainBar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnRefAll;
        private ToolStripButton btnAddUser;
        private ToolStripButton btnUpdUser;
        private ToolStripButton btnDelUser;
        private ToolStripSeparator toolStripSeparator2;
        private SplitContainer splitContainer1;
        private GroupBox grpUserInfo;
        private Label lblUserPWD;
        private CheckBox chkFlag;
        private Label lblUserName;
        private TextBox txtUserName;
        private TextBox txtUserID;
        private Label lblUserID;
        private Label lblReUserPWD;
        private SplitContainer splitContainer2;
        private GroupBox grpUserList;
        private GroupBox grpRoleList;
        private TreeView trvRoleTree;
        private ToolStripButton btnSetUserRole;
        private ToolStripSeparator toolStripSeparator3;
        private DataGridViewTextBoxColumn colUserID;
        private DataGridViewTextBoxColumn colUserPWD;
        private DataGridViewTextBoxColumn colUserName;
        private DataGridViewCheckBoxColumn colFlag;
        private ToolStripSeparator toolStripSeparator4;
        private TextBox txtUserPWD;
        private TextBox txtReUserPWD;

        /// <summary>
        /// Rows are read back through DataRowView.Row cast to S_UserRow, so DataSource has to stay
        /// an S_UserDataTable for the click and role handlers to work.
        /// </summary>
        private DataGridViewEx dgvUserList;

        /// <summary>
        /// Created once in FormatVariable with _header attached, so every web method called through
        /// it carries the security code.
        /// </summary>
        private ConfigService.ConfigService _client = null;
        private SecuritySoapHeader _header = null;
        /// <summary>
        /// Working copy of the user list: add, update and delete change it first and then pass it
        /// by ref to UserSetData, which may hand back a different table object.
        /// </summary>
        private S_User.S_UserDataTable _dtUser = null;
        /// <summary>
        /// All roles, one tree node each; its row count also decides whether the grid is rebound
        /// after add, update or delete.
        /// </summary>
        private S_Role.S_RoleDataTable _dtRole = null;
        /// <summary>
        /// Roles held by the selected user; SetUserRole checks each tree node whose Name is a
        /// RoleID found in this table.
        /// </summary>
        private S_Role.S_RoleDataTable _dtRoleByUser = null;

        #region Open Form Initialize
        /// <summary>
        /// 退出窗体时触发
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, and then only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// RegionForm初始化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(User));
            this.toolMainBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddUser = new System.Windows.Forms.ToolStripButton();
            this.btnUpdUser = new System.Windows.Forms.ToolStripButton();
            this.btnDelUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSetUserRole = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpUserInfo = new System.Windows.Forms.GroupBox();
            this.txtReUserPWD = new System.Windows.Forms.TextBox();
            this.txtUserPWD = new System.Windows.Forms.TextBox();
            this.lblReUserPWD = new System.Windows.Forms.Label();
            this.lblUserPWD = new System.Windows.Forms.Label();
            this.chkFlag = new System.Windows.Forms.CheckBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grpUserList = new System.Windows.Forms.GroupBox();
            this.dgvUserList = new TORNEVIO.Common.DataGridViewEx();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserPWD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grpRoleList = new System.Windows.Forms.GroupBox();
            this.trvRoleTree = new System.Windows.Forms.TreeView();
            this.toolMainBar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpUserInfo.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.grpUserList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).BeginInit();
            this.grpRoleList.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolMainBar
            // 
            this.toolMainBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefAll,
            this.toolStripSeparator2,
            this.btnAddUser,
            this.btnUpdUser,
            this.btnDelUser,
            this.toolStripSeparator3,
            this.btnSetUserRole,
            this.toolStripSeparator4});
            this.toolMainBar.Location = new System.Drawing.Point(0, 0);
            this.toolMainBar.Name = "toolMainBar";
            this.toolMainBar.Size = new System.Drawing.Size(576, 25);
            this.toolMainBar.TabIndex = 0;
            this.toolMainBar.Text = "MainBar";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefAll
            // 
            this.btnRefAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefAll.Image = ((System.Drawing.Image)(resources.GetObject("btnRefAll.Image")));
            this.btnRefAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefAll.Name = "btnRefAll";
            this.btnRefAll.Size = new System.Drawing.Size(45, 22);
            this.btnRefAll.Text = "RefAll";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddUser
            // 
            this.btnAddUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddUser.Image = ((System.Drawing.Image)(resources.GetObject("btnAddUser.Image")));
            this.btnAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(51, 22);
            this.btnAddUser.Text = "AddUser";
            // 
            // btnUpdUser
            // 
            this.btnUpdUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdUser.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdUser.Image")));
            this.btnUpdUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdUser.Name = "btnUpdUser";
            this.btnUpdUser.Size = new System.Drawing.Size(51, 22);
            this.btnUpdUser.Text = "UpdUser";
            // 
            // btnDelUser
            // 
            this.btnDelUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelUser.Image = ((System.Drawing.Image)(resources.GetObject("btnDelUser.Image")));
            this.btnDelUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelUser.Name = "btnDelUser";
            this.btnDelUser.Size = new System.Drawing.Size(51, 22);
            this.btnDelUser.Text = "DelUser";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSetUserRole
            // 
            this.btnSetUserRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSetUserRole.Image = ((System.Drawing.Image)(resources.GetObject("btnSetUserRole.Image")));
            this.btnSetUserRole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetUserRole.Name = "btnSetUserRole";
            this.btnSetUserRole.Size = new System.Drawing.Size(75, 22);
            this.btnSetUserRole.Text = "SetUserRole";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpUserInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(576, 354);
            this.splitContainer1.SplitterDistance = 79;
            this.splitContainer1.TabIndex = 3;
            // 
            // grpUserInfo
            // 
            this.grpUserInfo.Controls.Add(this.txtReUserPWD);
            this.grpUserInfo.Controls.Add(this.txtUserPWD);
            this.grpUserInfo.Controls.Add(this.lblReUserPWD);
            this.grpUserInfo.Controls.Add(this.lblUserPWD);
            this.grpUserInfo.Controls.Add(this.chkFlag);
            this.grpUserInfo.Controls.Add(this.lblUserName);
            this.grpUserInfo.Controls.Add(this.txtUserName);
            this.grpUserInfo.Controls.Add(this.txtUserID);
            this.grpUserInfo.Controls.Add(this.lblUserID);
            this.grpUserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpUserInfo.Location = new System.Drawing.Point(0, 0);
            this.grpUserInfo.Name = "grpUserInfo";
            this.grpUserInfo.Size = new System.Drawing.Size(576, 79);
            this.grpUserInfo.TabIndex = 0;
            this.grpUserInfo.TabStop = false;
            this.grpUserInfo.Text = "UserInfo";
            // 
            // txtReUserPWD
            // 
            this.txtReUserPWD.Location = new System.Drawing.Point(236, 47);
            this.txtReUserPWD.Name = "txtReUserPWD";
            this.txtReUserPWD.Size = new System.Drawing.Size(100, 21);
            this.txtReUserPWD.TabIndex = 9;
            this.txtReUserPWD.UseSystemPasswordChar = true;
            // 
            // txtUserPWD
            // 
            this.txtUserPWD.Location = new System.Drawing.Point(71, 47);
            this.txtUserPWD.Name = "txtUserPWD";
            this.txtUserPWD.Size = new System.Drawing.Size(100, 21);
            this.txtUserPWD.TabIndex = 8;
            this.txtUserPWD.UseSystemPasswordChar = true;
            // 
            // lblReUserPWD
            // 
            this.lblReUserPWD.AutoSize = true;
            this.lblReUserPWD.Location = new System.Drawing.Point(177, 50);
            this.lblReUserPWD.Name = "lblReUserPWD";
            this.lblReUserPWD.Size = new System.Drawing.Size(53, 12);
            this.lblReUserPWD.TabIndex = 7;
            this.lblReUserPWD.Text = "RePWD";
            // 
            // lblUserPWD
            // 
            this.lblUserPWD.AutoSize = true;
            this.lblUserPWD.Location = new System.Drawing.Point(12, 50);
            this.lblUserPWD.Name = "lblUserPWD";
            this.lblUserPWD.Size = new System.Drawing.Size(53, 12);
            this.lblUserPWD.TabIndex = 5;
            this.lblUserPWD.Text = "Password";
            // 
            // chkFlag
            // 
            this.chkFlag.AutoSize = true;
            this.chkFlag.Location = new System.Drawing.Point(342, 22);
            this.chkFlag.Name = "chkFlag";
            this.chkFlag.Size = new System.Drawing.Size(72, 16);
            this.chkFlag.TabIndex = 4;
            this.chkFlag.Text = "IsEnable";
            this.chkFlag.UseVisualStyleBackColor = true;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(177, 23);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "UserName";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(236, 20);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(71, 20);
            this.txtUserID.MaxLength = 10;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(100, 21);
            this.txtUserID.TabIndex = 1;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(12, 23);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(53, 12);
            this.lblUserID.TabIndex = 0;
            this.lblUserID.Text = "UserID";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.grpUserList);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.grpRoleList);
            this.splitContainer2.Size = new System.Drawing.Size(576, 271);
            this.splitContainer2.SplitterDistance = 357;
            this.splitContainer2.TabIndex = 1;
            // 
            // grpUserList
            // 
            this.grpUserList.Controls.Add(this.dgvUserList);
            this.grpUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpUserList.Location = new System.Drawing.Point(0, 0);
            this.grpUserList.Name = "grpUserList";
            this.grpUserList.Size = new System.Drawing.Size(357, 271);
            this.grpUserList.TabIndex = 0;
            this.grpUserList.TabStop = false;
            this.grpUserList.Text = "UserList";
            // 
            // dgvUserList
            // 
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.AllowUserToDeleteRows = false;
            this.dgvUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserID,
            this.colUserPWD,
            this.colUserName,
            this.colFlag});
            this.dgvUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserList.Location = new System.Drawing.Point(3, 17);
            this.dgvUserList.MultiSelect = false;
            this.dgvUserList.Name = "dgvUserList";
            this.dgvUserList.RowHeadersVisible = false;
            this.dgvUserList.RowTemplate.Height = 23;
            this.dgvUserList.Size = new System.Drawing.Size(351, 251);
            this.dgvUserList.TabIndex = 0;
            // 
            // colUserID
            // 
            this.colUserID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUserID.DataPropertyName = "UserID";
            this.colUserID.HeaderText = "UserID";
            this.colUserID.Name = "colUserID";
            this.colUserID.ReadOnly = true;
            this.colUserID.Width = 66;
            // 
            // colUserPWD
            // 
            this.colUserPWD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUserPWD.DataPropertyName = "UserPWD";
            this.colUserPWD.HeaderText = "Password";
            this.colUserPWD.Name = "colUserPWD";
            this.colUserPWD.ReadOnly = true;
            this.colUserPWD.Visible = false;
            this.colUserPWD.Width = 78;
            // 
            // colUserName
            // 
            this.colUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUserName.DataPropertyName = "UserName";
            this.colUserName.HeaderText = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            this.colUserName.Width = 78;
            // 
            // colFlag
            // 
            this.colFlag.CellTemplate = new FlagCell();
            this.colFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFlag.DataPropertyName = "Flag";
            this.colFlag.HeaderText = "Flag";
            this.colFlag.Name = "colFlag";
            this.colFlag.ReadOnly = true;
            this.colFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFlag.Width = 54;
            // 
            // grpRoleList
            // 
            this.grpRoleList.Controls.Add(this.trvRoleTree);
            this.grpRoleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRoleList.Location = new System.Drawing.Point(0, 0);
            this.grpRoleList.Name = "grpRoleList";
            this.grpRoleList.Size = new System.Drawing.Size(215, 271);
            this.grpRoleList.TabIndex = 0;
            this.grpRoleList.TabStop = false;
            this.grpRoleList.Text = "RoleList";
            // 
            // trvRoleTree
            // 
            this.trvRoleTree.CheckBoxes = true;
            this.trvRoleTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvRoleTree.Location = new System.Drawing.Point(3, 17);
            this.trvRoleTree.Name = "trvRoleTree";
            this.trvRoleTree.Size = new System.Drawing.Size(209, 251);
            this.trvRoleTree.TabIndex = 0;
            // 
            // User
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(576, 379);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolMainBar);
            this.Name = "User";
            this.toolMainBar.ResumeLayout(false);
            this.toolMainBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpUserInfo.ResumeLayout(false);
            this.grpUserInfo.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.grpUserList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).EndInit();
            this.grpRoleList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public User()
        {
            // Must run first, because the next two calls read and subscribe to the controls it
            // creates.
            InitializeComponent();
            FormatVariable();
            // Registers Load before the form is shown, so Control_Load fires on first display.
            RegionEvent();
        }

        /// <summary>
        /// 序列化变量
        /// </summary>
        private void FormatVariable()
        {
            //1.系统配置
            this.FormatConfig();

            //2.配置变量
            _header = new SecuritySoapHeader();
            // Takes Base.SecurityCode as it is when the window is constructed.
            _header.SecurityCode = Base.SecurityCode;

            _client = new ConfigService.ConfigService();
            // Attaching the header to the client makes each later service call send it without
            // passing it explicitly.
            _client.SecuritySoapHeaderValue = _header;

            // Tables start empty rather than null, so binding in Load and the Rows.Count checks in
            // every handler work before the first refresh.
            _dtUser = new S_User.S_UserDataTable();
            _dtRole = new S_Role.S_RoleDataTable();
            _dtRoleByUser = new S_Role.S_RoleDataTable();
        }

        /// <summary>
        /// 注册按钮事件处理
        /// </summary>
        private void RegionEvent()
        {
            //1.系统事件
            this.Load += new EventHandler(Control_Load);
            // Also raised for header clicks, which carry RowIndex -1 and are filtered out in the
            // handler.
            dgvUserList.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvUserList_CellMouseClick);

            //2.标题按钮事件
            btnRefAll.Click += new EventHandler(btnRefAll_Click);
            // Add, update and delete all validate the editor fields and then send the whole
            // _dtUser; SetUserRole sends only the role links of the grid's current row.
            btnAddUser.Click += new EventHandler(btnAddUser_Click);
            btnUpdUser.Click += new EventHandler(btnUpdUser_Click);
            btnDelUser.Click += new EventHandler(btnDelUser_Click);
            btnSetUserRole.Click += new EventHandler(btnSetUserRole_Click);
        }
        #endregion

        #region Control Initialize
        /// <summary>
        /// 多语言转换
        /// </summary>
        private void FormatControl()
        {
            // Replaces control texts with those for Base.AppLang read from Base.LangPath; it runs
            // on Load, after all controls exist.
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, Base.AppLang, Base.LangPath);
        }
        #endregion

        #region Control Event Handling
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">加载对象</param>
        /// <param name="e">事件参数</param>
        private void Control_Load(object sender, EventArgs e)
        {
            //1.多语言转换
            this.FormatControl();

            //2.设置
            dgvUserList.DataSource = _dtUser;
            // The tree stays empty until a refresh or a row click loads roles.
            trvRoleTree.Nodes.Clear();

            FormatEditArea();
        }

        /// <summary>
        /// 格式化编辑区
        /// </summary>
        private void FormatEditArea()
        {
            //1.编辑区
            txtUserID.Text = string.Empty;
            txtUserName.Text = string.Empty;
            txtUserPWD.Text = string.Empty;
            txtReUserPWD.Text = string.Empty;
            // False is the default the editor keeps when a user's Flag is null, since SetEditArea
            // only sets the box for a non-null Flag.
            chkFlag.Checked = false;
        }

        /// <summary>
        /// 服务调用失败方法
        /// </summary>
        private void ExeStateError(int? state)
        {
            // Lifted comparison: null < 0 is false, so a null state takes the else branch. For
            // example, -3 shows SYS_RANK and null shows SYS_ERROR.
            if(state<0 && state!=null)
            {
                (new Message("SYS_RANK", "TIT_WARNING", string.Empty)).ShowDialog(this);
                // Both branches end the session, so any failed service call logs the user out
                // after the message.
                this.WinObject.CallLogout();
            }
            else
            {
                (new Message("SYS_ERROR", "TIT_ERROR", string.Empty)).ShowDialog(this);
                this.WinObject.CallLogout();
            }
        }

        /// <summary>
        /// 刷新按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnRefAll_Click(object sender, EventArgs e)
        {
            //1.刷新
            _dtRole = new S_Role.S_RoleDataTable();
            // The role table is replaced and the tree cleared before the call, so stale nodes
            // never mix with newly loaded ones.
            dgvUserList.DataSource = _dtUser;
            trvRoleTree.Nodes.Clear();

            //2.调用服务
            int? state = _client.UserGetData(Base.UserID, Base.UserPWD, ref _dtUser, ref _dtRole, ref _dtRoleByUser);

            //3.返回判断
            if (state>=0 && state!=null)
            {
                //1)用户数据
                if(_dtUser.Rows.Count > 0)
                {
                    // Rebinding after the call matters because the ref parameter may have replaced
                    // _dtUser with a new object the grid is not yet showing.
                    dgvUserList.DataSource = _dtUser;
                    // The first user fills the editor by default; the tree checks still come from
                    // _dtRoleByUser as returned by the service.
                    S_User.S_UserRow row = _dtUser.Rows[0] as S_User.S_UserRow;
                    SetEditArea(row);
                }

                //2)角色信息
                if(_dtRole.Rows.Count > 0)
                {
                    // The tree must be built before SetUserRole, which only checks nodes that
                    // already exist.
                    SetRoleTree(_dtRole);
                }

                //3)用户角色
                if(_dtRoleByUser.Rows.Count > 0)
                {
                    SetUserRole(_dtRoleByUser);
                }
            }
            else
            {
                ExeStateError(state);
            }
        }

        /// <summary>
        /// 用户列表单击按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void dgvUserList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a column header click, which would otherwise index past the rows.
            if(e.RowIndex >= 0)
            {
                //1.刷新
                _dtRole = new S_Role.S_RoleDataTable();
                // Fresh tables so roles of the previously selected user cannot remain in the ref
                // results.
                _dtRoleByUser = new S_Role.S_RoleDataTable();
                trvRoleTree.Nodes.Clear();

                //2.用户按钮
                S_User.S_UserRow userRow = (dgvUserList.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as S_User.S_UserRow;

                //3.调用服务
                int? state = _client.UserGetRoleByUser(Base.UserID, Base.UserPWD, userRow.UserID, ref _dtRole, ref _dtRoleByUser);

                //4.返回判断
                if (state >= 0 && state != null)
                {
                    //1)用户数据
                    if(userRow != null)
                    {                        
                        // Fills the editor with the clicked user, including the decrypted password
                        // in both password boxes.
                        SetEditArea(userRow);
                    }

                    //2)角色信息
                    if(_dtRole.Rows.Count > 0)
                    {
                        // Roles are rebuilt first and then checked against _dtRoleByUser, in the
                        // same order as refresh.
                        SetRoleTree(_dtRole);
                    }

                    //3)用户角色
                    if(_dtRoleByUser.Rows.Count > 0)
                    {
                        SetUserRole(_dtRoleByUser);
                    }
                }
                else
                {
                    ExeStateError(state);
                }
            }
        }

        /// <summary>
        /// 编辑区设置
        /// </summary>
        private void SetEditArea(S_User.S_UserRow row)
        {
            FormatEditArea();
            txtUserID.Text = row.UserID;
            txtUserName.Text = row.UserName;
            // The stored value goes through TranHelper.SymmetricDecrypt, the reverse of the
            // SymmetricEncrypt used in add and update.
            txtUserPWD.Text = TranHelper.SymmetricDecrypt(row.UserPWD);
            // Copying into the confirm box lets an update pass the match check unless the user
            // edits only one of the two boxes.
            txtReUserPWD.Text = txtUserPWD.Text;
            // Flag is an int column: 1 checks the box and 0 clears it, while null keeps the false
            // set by FormatEditArea.
            if (!row.IsFlagNull())
            {
                chkFlag.Checked = Convert.ToBoolean(row.Flag);
            }
        }

        /// <summary>
        /// 角色树形设置
        /// </summary>
        private void SetRoleTree(S_Role.S_RoleDataTable dtView)
        {
            // j inserts each node at the end, so nodes keep the table's row order.
            int j = 0;
            foreach (S_Role.S_RoleRow row in dtView.Rows)
            {
                TreeNode node = new TreeNode(row.RoleName);
                // RoleID as the node Name is the key that SetUserRole looks up and that
                // btnSetUserRole_Click sends.
                node.Name = row.RoleID;
                node.Tag = row;

                trvRoleTree.Nodes.Insert(j, node);
                j++;
            }
            trvRoleTree.ExpandAll();
        }

        /// <summary>
        /// 用户角色设置
        /// </summary>
        private void SetUserRole(S_Role.S_RoleDataTable dtView)
        {
            // Only top-level nodes are visited, which covers the flat list SetRoleTree builds.
            // Nodes not found keep their current check state.
            foreach (TreeNode node in trvRoleTree.Nodes)
            {
                if (dtView.FindByRoleID(node.Name) != null)
                {
                    node.Checked = true;
                }
            }

            trvRoleTree.ExpandAll();
        }

        /// <summary>
        /// 添加按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            //1.初始检查
            if (txtUserID.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
                return;
            }
            if (txtUserName.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserName.Name)).ShowDialog(this);
                return;
            }
            // Passwords are not trimmed, so leading or trailing spaces count both here and in the
            // match check below.
            if (txtUserPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserPWD.Name)).ShowDialog(this);
                return;
            }

            if (txtReUserPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblReUserPWD.Name)).ShowDialog(this);
                return;
            }

            if (txtUserPWD.Text != txtReUserPWD.Text)
            {
                (new Message("CHK_PWD", "TIT_WARNING", "")).ShowDialog(this);
                return;
            }

            // Contains searches the table's primary key, so a duplicate ID is rejected locally
            // before any service call.
            if (_dtUser.Rows.Contains(txtUserID.Text.Trim()))
            {
                (new Message("CHK_EXISTS", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
                return;
            }

            //2.添加记录
            S_User.S_UserRow row = _dtUser.NewS_UserRow();

            // ID and name are stored trimmed, matching the trimmed key used by the Contains, Find
            // and ROOT checks.
            row.UserID = txtUserID.Text.Trim();
            row.UserName = txtUserName.Text.Trim();
            row.UserPWD = TranHelper.SymmetricEncrypt(txtUserPWD.Text);
            // Stores 1 for checked and 0 for unchecked; FlagCell turns this int back into a tick
            // for display.
            row.Flag = Convert.ToInt32(chkFlag.Checked);

            // The row is in _dtUser before the service call, so it stays there even if UserSetData
            // fails.
            _dtUser.AddS_UserRow(row);

            //3.调用服务
            int? state = _client.UserSetData(Base.UserID, Base.UserPWD, ref _dtUser);

            //4.返回判断
            if (state >= 0 && state != null)
            {
                // The grid is rebound and role marks refreshed only when roles were loaded; a new
                // user is passed an empty role table, so no node gains a check.
                if (_dtRole.Rows.Count > 0)
                {
                    dgvUserList.DataSource = _dtUser;

                    _dtRoleByUser = new S_Role.S_RoleDataTable();
                    SetUserRole(_dtRoleByUser);
                }
            }
            else
            {
                ExeStateError(state);
            }
        }

        /// <summary>
        /// 更新用户按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnUpdUser_Click(object sender, EventArgs e)
        {
            //1.初始检查
            if (txtUserID.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
                return;
            }
            if (txtUserName.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserName.Name)).ShowDialog(this);
                return;
            }
            if (txtUserPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserPWD.Name)).ShowDialog(this);
                return;
            }

            if (txtReUserPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblReUserPWD.Name)).ShowDialog(this);
                return;
            }

            if (txtUserPWD.Text != txtReUserPWD.Text)
            {
                (new Message("CHK_PWD", "TIT_WARNING", "")).ShowDialog(this);
                return;
            }

            //2.更新记录
            if (_dtUser.Rows.Contains(txtUserID.Text.Trim()))
            {
                // Find uses the same trimmed primary key as Contains, so the row exists here.
                // Rewriting UserID assigns the same value.
                DataRow dr = _dtUser.Rows.Find(txtUserID.Text.Trim());
                (dr as S_User.S_UserRow).UserID = txtUserID.Text.Trim();
                (dr as S_User.S_UserRow).UserPWD = TranHelper.SymmetricEncrypt(txtUserPWD.Text);
                (dr as S_User.S_UserRow).UserName = txtUserName.Text.Trim();
                (dr as S_User.S_UserRow).Flag = Convert.ToInt32(chkFlag.Checked);

                //3.调用服务
                int? state = _client.UserSetData(Base.UserID, Base.UserPWD, ref _dtUser);

                //4.返回判断
                if (state >= 0 && state != null)
                {
                    if (_dtRole.Rows.Count > 0)
                    {
                        dgvUserList.DataSource = _dtUser;

                        // Re-applies the role set of the last loaded user to the current tree
                        // nodes.
                        SetUserRole(_dtRoleByUser);
                    }
                }
                else
                {
                    ExeStateError(state);
                }
            }
            else
            {
                (new Message("CHK_NOEXIS", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
            }
        }

        /// <summary>
        /// 删除按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnDelUser_Click(object sender, EventArgs e)
        {
            //1.初始检查
            if (txtUserID.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
                return;
            }

            // Compared case-insensitively after trimming, so " root" is also blocked from
            // deletion.
            if (txtUserID.Text.Trim().ToUpper() == "ROOT")
            {
                (new Message("CHK_DEFAULT", "TIT_WARNING", string.Empty)).ShowDialog(this);
                return;
            }
            //2.删除记录
            if (_dtUser.Rows.Contains(txtUserID.Text.Trim()))
            {
                // Any result other than Yes leaves the table and service untouched.
                if ((new Dialog("SYS_DELETE", "TIT_MESSAGE")).ShowDialog(this) == DialogResult.Yes)
                {
                    // DataRow.Delete marks a loaded row as Deleted and removes a row still in the
                    // Added state, which is what UserSetData then receives.
                    DataRow dr = _dtUser.Rows.Find(txtUserID.Text.Trim());
                    (dr as S_User.S_UserRow).Delete();

                    //3.调用服务
                    int? state = _client.UserSetData(Base.UserID, Base.UserPWD, ref _dtUser);

                    //4.返回判断
                    if (state >= 0 && state != null)
                    {
                        if (_dtRole.Rows.Count > 0)
                        {
                            dgvUserList.DataSource = _dtUser;

                            // The deleted user held the last role set, so an empty table is
                            // applied. Nodes that are already checked stay checked.
                            _dtRoleByUser = new S_Role.S_RoleDataTable();
                            SetUserRole(_dtRoleByUser);
                        }
                    }
                    else
                    {
                        ExeStateError(state);
                    }
                }
            }
            else
            {
                (new Message("CHK_NOEXIS", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
            }
        }


        /// <summary>
        /// 授权用户角色按钮触发方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void btnSetUserRole_Click(object sender, EventArgs e)
        {
            //1.检查
            if (dgvUserList.CurrentRow == null) return;

            //2.列表
            string UserID = ((dgvUserList.CurrentRow.DataBoundItem as DataRowView).Row as S_User.S_UserRow).UserID;
            // Uses the grid's current row, not the editor's ID. If no node is checked the table is
            // sent empty.
            R_UserRole.R_UserRoleDataTable dtView = new R_UserRole.R_UserRoleDataTable();

            foreach (TreeNode node in trvRoleTree.Nodes)
            {
                if (node.Checked)
                {
                    R_UserRole.R_UserRoleRow row = dtView.NewR_UserRoleRow();

                    row.UserID = UserID;
                    // The node Name holds the RoleID set in SetRoleTree.
                    row.RoleID = node.Name;

                    dtView.AddR_UserRoleRow(row);
                }
            }

            //4.调用服务
            int? state = _client.UserSetUserRole(Base.UserID, Base.UserPWD, UserID, ref dtView);

            //5.返回判断
            if (state >= 0 && state != null)
            {
            }
            else
            {
                // On success nothing on screen changes; only failure is handled, through logout.
                ExeStateError(state);
            }
        }
        #endregion

        /// <summary>Flag 为 int：Mono 的勾选单元格只把 bool 值画成勾选</summary>
        private class FlagCell : DataGridViewCheckBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                object value = base.GetValue(rowIndex);
                // For example, a Flag of 1 becomes true and 0 becomes false, while values that are
                // not int pass through unchanged.
                return value is int ? (object)((int)value != 0) : value;
            }
        }
    }
}
