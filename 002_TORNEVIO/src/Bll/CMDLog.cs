/*
 * Shows a window for searching send-log records and for exporting or previewing them. The
 * constructor wires the events, and Load then sets up the service proxy, the bound table, today's
 * date range and the native show window. A search turns the filter boxes into SQL and hands it to
 * the paging grid. The grid gets each page through GetRowInfoOfPage, which on its first success
 * also loads the last auto-fit rule into both native libraries. Export walks every grid page into
 * an .xls workbook. The preview buttons send the selected row's DataPackage bytes to a native
 * window with WM_COPYDATA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TORNEVIO.SendService;
using TORNEVIO.Common;
using NPOI.SS.UserModel;
using System.IO;
using System.Collections.Generic;
using TORNEVIO.Model;
using COM.Library;
using System.Diagnostics;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// CMDLog 日志管理
    /// </summary>
    /// <remarks>
    /// 功能描述：
    ///  1、CMDLog管理
    /// </remarks>
    public class CMDLog : COM.Control.Child
    {
        #region 声明变量
        //
        // 操作Client的句柄.
        //
        const int WM_COPYDATA = 0x004A;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Service proxy built in FomartControl, with a header that carries the security code.
        /// </summary>
        private SendService.SendService _temp;
        private SendService.SecuritySoapHeader _headerTemp;
        private System.Windows.Forms.DateTimePicker Startdt;
        private System.Windows.Forms.TextBox txb_IP;
        private System.Windows.Forms.Label labelStarttime;
        /// <summary>
        /// Bound to the grid in FomartControl, then replaced by a fresh table on every page fetch,
        /// so it always holds only the latest page.
        /// </summary>
        private TORNEVIO.SendService.CMDLog.CMDLogDataTable _CMDLog;
        private TORNEVIO.SendService.CMDLog.CMDLogDataTable _CMDLogTemp;
        private System.Windows.Forms.GroupBox grpLogList;
        private System.Windows.Forms.Label labelrusult;
        private System.Windows.Forms.Label labelEndtime;
        private System.Windows.Forms.TextBox tx_GPRS;
        private System.Windows.Forms.TextBox tx_drive;
        private System.Windows.Forms.TextBox tx_ad;
        private System.Windows.Forms.Label labelGPRS;
        private System.Windows.Forms.Label labeldrive;
        private System.Windows.Forms.Label labelad;
        private System.Windows.Forms.Label labelsendIP;
        private System.Windows.Forms.DateTimePicker enddt;
        private System.Windows.Forms.Button btn_so;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.ComboBox cmbResult;
        private TORNEVIO.Common.PageDataGridViewEx dgvMast;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colfSectionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn colfStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfScreenID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfProgramID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColfAuditUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGPRS_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIPAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbfSendSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSendsize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private TextBox txtUser;
        private Label label1;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPreview1;
        /// <summary>
        /// Window handle returned by Createshowform in btnPreview1_Click and used as the
        /// WM_COPYDATA target; each click overwrites it.
        /// </summary>
        private int handle1;
        #endregion
        /// <summary>
        /// 释放所用资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初始化控件
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.GroupBox groupbox1 = new System.Windows.Forms.GroupBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbResult = new System.Windows.Forms.ComboBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_so = new System.Windows.Forms.Button();
            this.labelrusult = new System.Windows.Forms.Label();
            this.labelEndtime = new System.Windows.Forms.Label();
            this.tx_GPRS = new System.Windows.Forms.TextBox();
            this.tx_drive = new System.Windows.Forms.TextBox();
            this.tx_ad = new System.Windows.Forms.TextBox();
            this.labelGPRS = new System.Windows.Forms.Label();
            this.labeldrive = new System.Windows.Forms.Label();
            this.labelad = new System.Windows.Forms.Label();
            this.labelsendIP = new System.Windows.Forms.Label();
            this.enddt = new System.Windows.Forms.DateTimePicker();
            this.txb_IP = new System.Windows.Forms.TextBox();
            this.labelStarttime = new System.Windows.Forms.Label();
            this.Startdt = new System.Windows.Forms.DateTimePicker();
            this.grpLogList = new System.Windows.Forms.GroupBox();
            this.dgvMast = new TORNEVIO.Common.PageDataGridViewEx();
            this.ColIsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfSectionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfScreenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColfAuditUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGPRS_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbfSendSize = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColSendsize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPreview1 = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            groupbox1.SuspendLayout();
            this.grpLogList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupbox1
            // 
            groupbox1.Controls.Add(this.btnPreview1);
            groupbox1.Controls.Add(this.btnPreview);
            groupbox1.Controls.Add(this.txtUser);
            groupbox1.Controls.Add(this.label1);
            groupbox1.Controls.Add(this.cmbResult);
            groupbox1.Controls.Add(this.btn_save);
            groupbox1.Controls.Add(this.btn_so);
            groupbox1.Controls.Add(this.labelrusult);
            groupbox1.Controls.Add(this.labelEndtime);
            groupbox1.Controls.Add(this.tx_GPRS);
            groupbox1.Controls.Add(this.tx_drive);
            groupbox1.Controls.Add(this.tx_ad);
            groupbox1.Controls.Add(this.labelGPRS);
            groupbox1.Controls.Add(this.labeldrive);
            groupbox1.Controls.Add(this.labelad);
            groupbox1.Controls.Add(this.labelsendIP);
            groupbox1.Controls.Add(this.enddt);
            groupbox1.Controls.Add(this.txb_IP);
            groupbox1.Controls.Add(this.labelStarttime);
            groupbox1.Controls.Add(this.Startdt);
            groupbox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupbox1.Location = new System.Drawing.Point(0, 0);
            groupbox1.Name = "groupbox1";
            groupbox1.Size = new System.Drawing.Size(989, 73);
            groupbox1.TabIndex = 9;
            groupbox1.TabStop = false;
            groupbox1.Text = "搜索条件";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(488, 44);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 21);
            this.txtUser.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(430, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "审核用户";
            // 
            // cmbResult
            // 
            this.cmbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResult.FormattingEnabled = true;
            this.cmbResult.Location = new System.Drawing.Point(323, 45);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new System.Drawing.Size(100, 20);
            this.cmbResult.TabIndex = 26;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(850, 42);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 25;
            this.btn_save.Text = "保存结果";
            this.btn_save.UseVisualStyleBackColor = true;
            // 
            // btn_so
            // 
            this.btn_so.Location = new System.Drawing.Point(594, 42);
            this.btn_so.Name = "btn_so";
            this.btn_so.Size = new System.Drawing.Size(75, 23);
            this.btn_so.TabIndex = 24;
            this.btn_so.Text = "搜索";
            this.btn_so.UseVisualStyleBackColor = true;
            // 
            // labelrusult
            // 
            this.labelrusult.AutoSize = true;
            this.labelrusult.Location = new System.Drawing.Point(271, 49);
            this.labelrusult.Name = "labelrusult";
            this.labelrusult.Size = new System.Drawing.Size(53, 12);
            this.labelrusult.TabIndex = 22;
            this.labelrusult.Text = "发送结果";
            // 
            // labelEndtime
            // 
            this.labelEndtime.AutoSize = true;
            this.labelEndtime.Location = new System.Drawing.Point(12, 49);
            this.labelEndtime.Name = "labelEndtime";
            this.labelEndtime.Size = new System.Drawing.Size(53, 12);
            this.labelEndtime.TabIndex = 21;
            this.labelEndtime.Text = "结束时间";
            // 
            // tx_GPRS
            // 
            this.tx_GPRS.Location = new System.Drawing.Point(815, 12);
            this.tx_GPRS.Name = "tx_GPRS";
            this.tx_GPRS.Size = new System.Drawing.Size(100, 21);
            this.tx_GPRS.TabIndex = 18;
            // 
            // tx_drive
            // 
            this.tx_drive.Location = new System.Drawing.Point(650, 12);
            this.tx_drive.Name = "tx_drive";
            this.tx_drive.Size = new System.Drawing.Size(100, 21);
            this.tx_drive.TabIndex = 17;
            // 
            // tx_ad
            // 
            this.tx_ad.Location = new System.Drawing.Point(488, 12);
            this.tx_ad.Name = "tx_ad";
            this.tx_ad.Size = new System.Drawing.Size(100, 21);
            this.tx_ad.TabIndex = 16;
            // 
            // labelGPRS
            // 
            this.labelGPRS.AutoSize = true;
            this.labelGPRS.Location = new System.Drawing.Point(756, 16);
            this.labelGPRS.Name = "labelGPRS";
            this.labelGPRS.Size = new System.Drawing.Size(53, 12);
            this.labelGPRS.TabIndex = 15;
            this.labelGPRS.Text = "GPRS编号";
            // 
            // labeldrive
            // 
            this.labeldrive.AutoSize = true;
            this.labeldrive.Location = new System.Drawing.Point(591, 15);
            this.labeldrive.Name = "labeldrive";
            this.labeldrive.Size = new System.Drawing.Size(53, 12);
            this.labeldrive.TabIndex = 14;
            this.labeldrive.Text = "终端名称";
            // 
            // labelad
            // 
            this.labelad.AutoSize = true;
            this.labelad.Location = new System.Drawing.Point(430, 17);
            this.labelad.Name = "labelad";
            this.labelad.Size = new System.Drawing.Size(53, 12);
            this.labelad.TabIndex = 13;
            this.labelad.Text = "节目名称";
            // 
            // labelsendIP
            // 
            this.labelsendIP.AutoSize = true;
            this.labelsendIP.Location = new System.Drawing.Point(276, 17);
            this.labelsendIP.Name = "labelsendIP";
            this.labelsendIP.Size = new System.Drawing.Size(41, 12);
            this.labelsendIP.TabIndex = 12;
            this.labelsendIP.Text = "发送IP";
            // 
            // enddt
            // 
            this.enddt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.enddt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.enddt.Location = new System.Drawing.Point(70, 46);
            this.enddt.Name = "enddt";
            this.enddt.ShowUpDown = true;
            this.enddt.Size = new System.Drawing.Size(200, 21);
            this.enddt.TabIndex = 11;
            // 
            // txb_IP
            // 
            this.txb_IP.Location = new System.Drawing.Point(323, 14);
            this.txb_IP.Name = "txb_IP";
            this.txb_IP.Size = new System.Drawing.Size(100, 21);
            this.txb_IP.TabIndex = 10;
            // 
            // labelStarttime
            // 
            this.labelStarttime.AutoSize = true;
            this.labelStarttime.Location = new System.Drawing.Point(12, 17);
            this.labelStarttime.Name = "labelStarttime";
            this.labelStarttime.Size = new System.Drawing.Size(53, 12);
            this.labelStarttime.TabIndex = 9;
            this.labelStarttime.Text = "开始时间";
            // 
            // Startdt
            // 
            this.Startdt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Startdt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Startdt.Location = new System.Drawing.Point(70, 12);
            this.Startdt.Name = "Startdt";
            this.Startdt.ShowUpDown = true;
            this.Startdt.Size = new System.Drawing.Size(200, 21);
            this.Startdt.TabIndex = 8;
            // 
            // grpLogList
            // 
            this.grpLogList.Controls.Add(this.dgvMast);
            this.grpLogList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLogList.Location = new System.Drawing.Point(0, 73);
            this.grpLogList.Name = "grpLogList";
            this.grpLogList.Size = new System.Drawing.Size(989, 502);
            this.grpLogList.TabIndex = 10;
            this.grpLogList.TabStop = false;
            this.grpLogList.Text = "搜索结果";
            // 
            // dgvMast
            // 
            this.dgvMast.AllowUserToAddRows = false;
            this.dgvMast.AllowUserToDeleteRows = false;
            this.dgvMast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMast.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIsChecked,
            this.ColScreenName,
            this.colfSectionID,
            this.ColfEvent,
            this.ColfCommand,
            this.colfStartTime,
            this.ColfEndTime,
            this.ColfScreenID,
            this.ColfProgramID,
            this.ColProgramName,
            this.ColfAuditUser,
            this.ColGPRS_CODE,
            this.ColIPAddress,
            this.cmbfSendSize,
            this.ColSendsize,
            this.ColUpdateTime,
            this.GroupName});
            this.dgvMast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMast.Location = new System.Drawing.Point(3, 17);
            this.dgvMast.MultiSelect = false;
            this.dgvMast.Name = "dgvMast";
            this.dgvMast.ReadOnly = true;
            this.dgvMast.RowTemplate.Height = 23;
            this.dgvMast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMast.Size = new System.Drawing.Size(983, 482);
            this.dgvMast.TabIndex = 0;
            // 
            // ColIsChecked
            // 
            this.ColIsChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColIsChecked.HeaderText = "ColIsChecked";
            this.ColIsChecked.Name = "ColIsChecked";
            this.ColIsChecked.ReadOnly = true;
            this.ColIsChecked.Visible = false;
            this.ColIsChecked.Width = 83;
            // 
            // ColScreenName
            // 
            this.ColScreenName.DataPropertyName = "ScreenName";
            this.ColScreenName.HeaderText = "ScreenName";
            this.ColScreenName.Name = "ColScreenName";
            this.ColScreenName.ReadOnly = true;
            // 
            // colfSectionID
            // 
            this.colfSectionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colfSectionID.DataPropertyName = "fSectionID";
            this.colfSectionID.HeaderText = "SectionID";
            this.colfSectionID.Name = "colfSectionID";
            this.colfSectionID.ReadOnly = true;
            this.colfSectionID.Width = 84;
            // 
            // ColfEvent
            // 
            this.ColfEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColfEvent.DataPropertyName = "fEvent";
            this.ColfEvent.HeaderText = "Event";
            this.ColfEvent.Name = "ColfEvent";
            this.ColfEvent.ReadOnly = true;
            this.ColfEvent.Width = 60;
            // 
            // ColfCommand
            // 
            this.ColfCommand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColfCommand.DataPropertyName = "fCommand";
            this.ColfCommand.HeaderText = "Command";
            this.ColfCommand.Name = "ColfCommand";
            this.ColfCommand.ReadOnly = true;
            this.ColfCommand.Visible = false;
            this.ColfCommand.Width = 72;
            // 
            // colfStartTime
            // 
            this.colfStartTime.DataPropertyName = "fStartTime";
            this.colfStartTime.HeaderText = "StartTime";
            this.colfStartTime.Name = "colfStartTime";
            this.colfStartTime.ReadOnly = true;
            // 
            // ColfEndTime
            // 
            this.ColfEndTime.DataPropertyName = "fEndTime";
            this.ColfEndTime.HeaderText = "EndTime";
            this.ColfEndTime.Name = "ColfEndTime";
            this.ColfEndTime.ReadOnly = true;
            // 
            // ColfScreenID
            // 
            this.ColfScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColfScreenID.DataPropertyName = "fScreenID";
            this.ColfScreenID.HeaderText = "ScreenID";
            this.ColfScreenID.Name = "ColfScreenID";
            this.ColfScreenID.ReadOnly = true;
            this.ColfScreenID.Visible = false;
            this.ColfScreenID.Width = 78;
            // 
            // ColfProgramID
            // 
            this.ColfProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColfProgramID.DataPropertyName = "fProgramID";
            this.ColfProgramID.HeaderText = "ProgramID";
            this.ColfProgramID.Name = "ColfProgramID";
            this.ColfProgramID.ReadOnly = true;
            this.ColfProgramID.Visible = false;
            this.ColfProgramID.Width = 84;
            // 
            // ColProgramName
            // 
            this.ColProgramName.DataPropertyName = "ProgramName";
            this.ColProgramName.HeaderText = "ProgramName";
            this.ColProgramName.Name = "ColProgramName";
            this.ColProgramName.ReadOnly = true;
            // 
            // ColfAuditUser
            // 
            this.ColfAuditUser.DataPropertyName = "fAuditUser";
            this.ColfAuditUser.HeaderText = "AuditUser";
            this.ColfAuditUser.Name = "ColfAuditUser";
            this.ColfAuditUser.ReadOnly = true;
            // 
            // ColGPRS_CODE
            // 
            this.ColGPRS_CODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColGPRS_CODE.DataPropertyName = "GPRS_CODE";
            this.ColGPRS_CODE.HeaderText = "GPRS_CODE";
            this.ColGPRS_CODE.Name = "ColGPRS_CODE";
            this.ColGPRS_CODE.ReadOnly = true;
            this.ColGPRS_CODE.Width = 84;
            // 
            // ColIPAddress
            // 
            this.ColIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColIPAddress.DataPropertyName = "IPAddress";
            this.ColIPAddress.HeaderText = "IPAddress";
            this.ColIPAddress.Name = "ColIPAddress";
            this.ColIPAddress.ReadOnly = true;
            this.ColIPAddress.Width = 84;
            // 
            // cmbfSendSize
            // 
            this.cmbfSendSize.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.cmbfSendSize.HeaderText = "fSendSize";
            this.cmbfSendSize.Name = "cmbfSendSize";
            this.cmbfSendSize.ReadOnly = true;
            this.cmbfSendSize.Visible = false;
            // 
            // ColSendsize
            // 
            this.ColSendsize.DataPropertyName = "fSendsize";
            this.ColSendsize.HeaderText = "Sendsize";
            this.ColSendsize.Name = "ColSendsize";
            this.ColSendsize.ReadOnly = true;
            // 
            // ColUpdateTime
            // 
            this.ColUpdateTime.DataPropertyName = "UpdateTime";
            this.ColUpdateTime.HeaderText = "UpdateTime";
            this.ColUpdateTime.Name = "ColUpdateTime";
            this.ColUpdateTime.ReadOnly = true;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            this.GroupName.HeaderText = "所属分组";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            // 
            // btnPreview1
            // 
            this.btnPreview1.Location = new System.Drawing.Point(769, 42);
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Size = new System.Drawing.Size(75, 23);
            this.btnPreview1.TabIndex = 30;
            this.btnPreview1.Text = "Preview";
            this.btnPreview1.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(688, 42);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 29;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // CMDLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(989, 575);
            this.Controls.Add(this.grpLogList);
            this.Controls.Add(groupbox1);
            this.Name = "CMDLog";
            groupbox1.ResumeLayout(false);
            groupbox1.PerformLayout();
            this.grpLogList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 构造函数 / 事件登记
        /// <summary>
        /// 构造函数
        /// </summary>
        public CMDLog()
        {
            // Controls must exist before RegionEvent attaches handlers to them, so
            // InitializeComponent has to run first.
            this.InitializeComponent();
            this.RegionEvent(); //事件定义
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <returns></returns>
        public static CMDLog Create_CMDLog()
        {
            CMDLog child = new CMDLog();
            return child;
        }
        #endregion

        /// <summary>
        /// 格式化发送结果下拉列表框
        /// </summary>
        private void FormatComboBox()
        {
            // Index 2 stands for all results: btn_so_Click turns "2" into an empty string so that
            // no fFlag filter is added. Indexes 0 and 1 are appended as the A.fFlag value.
            List<EnumInfo> lstEnum = new List<EnumInfo>();
            if (COM.Control.Base.AppLang == "EN")
            {
                lstEnum.Add(new EnumInfo(2, "all"));
                lstEnum.Add(new EnumInfo(0, "failure"));
                lstEnum.Add(new EnumInfo(1, "success"));
            }
            else
            {
                lstEnum.Add(new EnumInfo(2, "全部"));
                lstEnum.Add(new EnumInfo(0, "失败"));
                lstEnum.Add(new EnumInfo(1, "成功"));
            }

            cmbResult.DisplayMember = "Message";
            cmbResult.ValueMember = "Index";
            cmbResult.DataSource = lstEnum;
            // Set after DataSource so that the value 2 can be matched through ValueMember, which
            // makes the search default to all results.
            cmbResult.SelectedValue = 2;

            // The hidden grid combo column shares the same list instance as cmbResult.
            cmbfSendSize.DisplayMember = "Message";
            cmbfSendSize.ValueMember = "Index";
            cmbfSendSize.DataSource = lstEnum;
        }

        private void CMDLog_Load(object sender, EventArgs e)
        {
            // FomartControl must run first because it creates the service proxy, the bound table
            // and the default dates. The result combo takes its texts from AppLang itself, not
            // from LangHelper.
            this.FomartControl();
            new LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.FormatComboBox();
        }

        #region FomartControl

        /// <summary>
		/// 格式化控件
		/// </summary>
        private void FomartControl()
        {
            this.FormatConfig();
            // The header carries SecurityCode and is attached to the proxy.
            this._headerTemp = new TORNEVIO.SendService.SecuritySoapHeader();
            this._headerTemp.SecurityCode = COM.Control.Base.SecurityCode;
            this._temp = new TORNEVIO.SendService.SendService();
            this._temp.SecuritySoapHeaderValue = this._headerTemp;
            this._CMDLog = new TORNEVIO.SendService.CMDLog.CMDLogDataTable();

            _CMDLogTemp = new TORNEVIO.SendService.CMDLog.CMDLogDataTable();
            // Only the designer columns, matched by DataPropertyName, are shown. Extra loaded
            // columns such as GroupCode stay hidden.
            this.dgvMast.AutoGenerateColumns = false;
            this.dgvMast.DataSource = _CMDLog;
            DateTime dt = DateTime.Now;
            // The start is today at 00:00:00 and the end today at 23:59:59, so the default search
            // covers the whole current day. The date string goes through ToShortDateString and
            // Convert.ToDateTime, both using the current culture.
            this.Startdt.Value = Convert.ToDateTime(dt.ToShortDateString() + " 00:00:00");
            this.enddt.Value = Convert.ToDateTime(dt.ToShortDateString() + " 23:59:59");

            // Reading Handle forces the window handle to be created before it is passed to the
            // native Createshow.
            Createshow(this.Handle);
        }

        #endregion

        #region RegionEvent

        private void RegionEvent()
        {
            this.Load += new System.EventHandler(this.CMDLog_Load);

            this.btn_so.Click += new EventHandler(btn_so_Click);
            this.btn_save.Click += new EventHandler(btn_save_Click);
            this.btnPreview.Click += new EventHandler(btnPreview_Click);
            this.FormClosing += new FormClosingEventHandler(CMDLog_FormClosing);

            this.btnPreview1.Click += new EventHandler(btnPreview1_Click);
            // Registers GetRowInfoOfPage as the grid's page-fetch callback. The grid passes the
            // query as sInSql, along with the start row and page size.
            this.dgvMast.SetSelfProcDataEvent(null, new TORNEVIO.Common.DgSelfGetPageTable(GetRowInfoOfPage));
        }

        #endregion

        #region 事件实现
        /// <summary>
        /// Static, so every CMDLog instance in the process shares it. Once true, later windows skip
        /// reloading the auto-fit rule.
        /// </summary>
        private static bool IsFitDll = false;

        #region dll引用
        /// <summary>
        /// Native imports from the preview library. AutotextFit receives the auto-fit rule and
        /// ShowPreviewForm opens the preview used by btnPreview_Click.
        /// </summary>
        [DllImport("sun_view.dll", EntryPoint = "AutotextFit", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern int AutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);
        [DllImport("sun_view.dll", EntryPoint = "ShowPreviewForm", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern int ShowPreviewForm(string advid, int pw, int ph, int pc, int pp, int pcard);
        /// <summary>
        /// SendMessage blocks until the target window has handled the message. The callers depend
        /// on this when they free the copied buffers right after the call.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        private static extern int SendMessage(int hWnd, int Msg,
                                            IntPtr wParam, IntPtr lParam);
        #endregion

        #region 分页查询结果数据
        /// <summary>
        /// 数据库分页查询
        /// </summary>
        /// <param name="sInSql">查询语句</param>
        /// <param name="nStartRowNO">起始行号</param>
        /// <param name="nRowCount">每页多少条记录</param>
        /// <param name="nErrorInfo">错误信息</param>
        /// <returns>查询结果记录集</returns>
        private DataSet GetRowInfoOfPage(string sInSql, int nStartRowNO, int nRowCount, ref string nErrorInfo)
        {
            // Fetches one page for the grid through a new proxy. When the query returns null, the
            // method returns null and leaves nErrorInfo unchanged, because the error text stays in
            // strErrorInfo.
            string strErrorInfo = String.Empty;
            SendService.SendService temp = new SendService.SendService();
            string sInSql1 = string.Empty;
            DataSet dsTemp = null;
            // Runs until a rule has been applied. If M_AutoFitRule is empty, the flag stays false
            // and the table is queried again on the next page.
            if (!IsFitDll)
            {
                sInSql1 = "select * from M_AutoFitRule";
                dsTemp = temp.ExceSQL(sInSql1, ref strErrorInfo);
                if (dsTemp == null)
                    return dsTemp;
                TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleDataTable m_AutoFitRuleTable = new TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleDataTable();
                m_AutoFitRuleTable.Load(dsTemp.Tables[0].CreateDataReader());
                dsTemp.Dispose();
                if (m_AutoFitRuleTable.Rows.Count > 0)
                {
                    // Uses the last row. With 3 rows, for example, index 2 is taken.
                    TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleRow row = m_AutoFitRuleTable.Rows[m_AutoFitRuleTable.Rows.Count-1] as TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleRow;
                    AutotextFit(row.rule_font,row.rule_height,row.rule_color,row.rule_fontbold
                    ,row.rule_fontitalic,row.rule_fontunderline,row.rule_style1,row.rule_speed1
                    ,row.rule_stay1,row.rule_style2,row.rule_speed2,row.rule_stay2);
                    // The same twelve rule values are also passed to the second library's
                    // DymaticAutotextFit, so both native views share the rule.
                    DymaticAutotextFit(row.rule_font,row.rule_height,row.rule_color,row.rule_fontbold
                    ,row.rule_fontitalic,row.rule_fontunderline,row.rule_style1,row.rule_speed1
                    ,row.rule_stay1,row.rule_style2,row.rule_speed2,row.rule_stay2);
                    IsFitDll = true;
                }
            }
            // Asks the service for nRowCount rows of the search query, starting at nStartRowNO.
            dsTemp = temp.ExceSQLPage(sInSql, nStartRowNO, nRowCount, ref strErrorInfo);
            if (dsTemp == null)
                return dsTemp;

            // GroupCode and GroupName are added before Load so the query's columns of those names
            // have somewhere to land. The GroupName grid column binds to the latter.
            _CMDLog = new TORNEVIO.SendService.CMDLog.CMDLogDataTable();
            _CMDLog.Columns.Add("GroupCode", typeof(string));
            _CMDLog.Columns.Add("GroupName", typeof(string));
            // Load fills columns by name, so the SELECT aliases must match the typed table's
            // column names.
            _CMDLog.Load(dsTemp.Tables[0].CreateDataReader());

            dsTemp.Dispose();
            // The new table is wrapped in a fresh DataSet, which becomes the page the grid shows.
            dsTemp = new DataSet();
            dsTemp.Tables.Add(_CMDLog);
            return dsTemp;
        }
        private void btn_so_Click(object sender, EventArgs e)
        {
            // The pickers use the custom format yyyy-MM-dd HH:mm:ss, so their text goes straight
            // into convert(datetime, ...) below.
            string start = Startdt.Text.Trim();
            string end = enddt.Text.Trim();
            string ip = Convert.ToString(txb_IP.Text.Trim());
            string ad = Convert.ToString(tx_ad.Text.Trim());
            string drive = Convert.ToString(tx_drive.Text.Trim()); 
            string gprs = Convert.ToString(tx_GPRS.Text.Trim());
            // The value comes from the combo's Index: "0", "1", or "2" for all.
            string result = cmbResult.SelectedValue.ToString();
            if(result=="2")
            {
                result = string.Empty;
            }
            string audeuser = txtUser.Text.Trim();
            string sql = string.Empty;
            // Both bounds must hold. A log that starts inside the range but ends after the end
            // picker is excluded.
            sql = " and (A.fStartTime>=convert(datetime,'" + SqlEscape(start) + "') and A.fEndTime<=convert(datetime,'" + SqlEscape(end) + "'))";
            if (ip.Length > 0)
            {
                // Each text filter is a substring LIKE '%...%' match. SqlEscape doubles quotes
                // first, so a'b becomes a''b.
                sql = sql + " and B.IPAddress like '%" + SqlEscape(ip) + "%'";
            }
            if (ad.Length > 0)
            {
                sql = sql + " and C.ProgramName like '%" + SqlEscape(ad) + "%'";
            }
            if (drive.Length > 0)
            {
                sql = sql + " and B.ScreenName like '%" + SqlEscape(drive) + "%'";
            }

            LoginUserInfo baseinfo = LoginUserInfo.getInstance();
            // Prefix match on the login user's group code. For example, "01" matches "01" and
            // "0101". The same condition is repeated inside the base query below.
            sql = sql + " and B.GroupCode like '" + SqlEscape(baseinfo.GroupCode) + "%'";
            if (gprs.Length > 0)
            {
                sql = sql + " and B.GPRS_CODE like '%" + SqlEscape(gprs) + "%'";
            }
            if (result.Length > 0)
            {
                // result can only be "0" or "1" here and is appended without quotes.
                sql = sql + " and A.fFlag = " + result;
            }
            if (audeuser.Length > 0)
            {
                sql = sql + " and A.fAuditUser like '%" + SqlEscape(audeuser) + "%'";
            }

            string sInSql = string.Empty;
            // With a program name, a plain join to M_Program is enough, because the name filter
            // refers to C. Without one, the query below also unions in logs whose fProgramID is
            // null.
            if (ad.Length > 0)
            {
                sInSql = "select A.fEvent AS fEvent,A.fCommand As fCommand,A.fSendUser AS fSendUser,A.fAuditUser AS fAuditUser,A.fProgramID AS fProgramID,A.fScreenID AS fScreenID,A.fSectionID AS fSectionID,A.fFlag AS fFlag,A.fStartTime AS fStartTime,A.fEndTime AS fEndTime,A.fSendSize AS fSendSize,B.ScreenName AS ScreenName,B.IPAddress AS IPAddress,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRS_CODE,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,C.ProgramName AS ProgramName,C.UpdateTime AS UpdateTime,C.DataPackage AS DataPackage,B.GroupCode AS GroupCode,D.GroupName AS GroupName " +
                       "from T_SendLog A,M_Screen B,M_Program C,M_GroupCode D where A.fScreenID=B.ScreenID and A.fProgramID=C.ProgramID and B.GroupCode=D.GroupCode"
                       + " and B.GroupCode like '" + SqlEscape(LoginUserInfo.getInstance().GroupCode) + "%'" + sql + " order by fStartTime";
            }
            else
            {
                // The UNION ALL is wrapped as Z so the final order by fStartTime applies to both
                // branches together. In the second branch, ProgramName, UpdateTime and DataPackage
                // are null, so preview returns early for those rows.
                sInSql = "select Z.* from ((select A.fEvent AS fEvent,A.fCommand As fCommand,A.fSendUser AS fSendUser,A.fAuditUser AS fAuditUser,A.fProgramID AS fProgramID,A.fScreenID AS fScreenID,A.fSectionID AS fSectionID,A.fFlag AS fFlag,A.fStartTime AS fStartTime,A.fEndTime AS fEndTime,A.fSendSize AS fSendSize,B.ScreenName AS ScreenName,B.IPAddress AS IPAddress,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRS_CODE,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,C.ProgramName AS ProgramName,C.UpdateTime AS UpdateTime,C.DataPackage AS DataPackage,B.GroupCode AS GroupCode,D.GroupName AS GroupName " +
                  "from T_SendLog A,M_Screen B,M_Program C,M_GroupCode D where A.fScreenID=B.ScreenID and A.fProgramID=C.ProgramID and B.GroupCode=D.GroupCode"
                  + " and B.GroupCode like '" + SqlEscape(LoginUserInfo.getInstance().GroupCode) + "%'" + sql + ")"+
                  " union all " +
                  "(select A.fEvent AS fEvent,A.fCommand As fCommand,A.fSendUser AS fSendUser,A.fAuditUser AS fAuditUser,A.fProgramID AS fProgramID,A.fScreenID AS fScreenID,A.fSectionID AS fSectionID,A.fFlag AS fFlag,A.fStartTime AS fStartTime,A.fEndTime AS fEndTime,A.fSendSize AS fSendSize,B.ScreenName AS ScreenName,B.IPAddress AS IPAddress,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRS_CODE,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,null AS ProgramName,null AS UpdateTime,null AS DataPackage,B.GroupCode AS GroupCode,D.GroupName AS GroupName " +
                  "from T_SendLog A,M_Screen B,M_GroupCode D where A.fScreenID=B.ScreenID and A.fProgramID is null and B.GroupCode=D.GroupCode" + " and B.GroupCode like '" + SqlEscape(LoginUserInfo.getInstance().GroupCode) + "%'" + sql + ")) Z " + " order by fStartTime";
            }
            // The grid keeps this query and later passes it to GetRowInfoOfPage as sInSql.
            dgvMast.InitSQLStr(sInSql);

            int pagecount = dgvMast.AllPage;

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Null comes back as null. Otherwise every single quote is doubled for use inside a
            // SQL string literal.
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        #region 新的导出方法
        private void btn_save_Click(object sender, EventArgs e)
        {
            // 修改3.0.3.0 ，修改在导出前将页数调整为第一页，以便导出是导出全部数据
            if (dgvMast.AllCount > 0)
            {
                // Moving to page 1 first makes the page loop in ExporttoExcel start from the first
                // record.
                if (dgvMast.CurrentPage != 1)
                {
                    dgvMast.FirstPage();
                }
                ExporttoExcel();
            }

        }
        #endregion

        private void ExporttoExcel()
        {
            // The dialog's result is not checked. A cancel leaves FileName empty, which the check
            // below turns into a return.
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel文件|*.xls";
            //设定第一个可以点击的就是xls文件
            dlg.ShowDialog();
            string sFile = dlg.FileName;
            if (sFile == "") //如果没有输入文件名就直接返回
            {
                return;
            }
            var workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(); //创建workbook
            MemoryStream file = new MemoryStream();
            var worksheet = workbook.CreateSheet("Sheet1"); //创建单个表
            int idx = 0;
            int loopin = 0;
            var headRow = worksheet.CreateRow(0);

            // Starts at 1 to skip ColIsChecked at index 0. Headers ScreenID, fSendSize and
            // ProgramID are skipped, so of the 17 columns 13 headers are written, including the
            // hidden Command column.
            for (int loop = 1; loop < dgvMast.ColumnCount; loop++)
            {

                if (dgvMast.Columns[loop].HeaderText.Trim().Equals("ScreenID")
                    || dgvMast.Columns[loop].HeaderText.Trim().Equals("fSendSize")
                    || dgvMast.Columns[loop].HeaderText.Trim().Equals("ProgramID")//修改3.0.3.8 ，导出产生多余了空列
                    )
                {
                    continue;
                }
                var Cell1 = headRow.CreateCell(loopin++);
                Cell1.SetCellValue(dgvMast.Columns[loop].HeaderText.ToString());
            }
            // Walks every page once. Each page's rows are written after the header at sheet rows
            // idx+1 onward. For pages of 20 and 5 rows, sheet rows 1–20 are filled and then 21–25.
            for (var LoopNo = 0; LoopNo < dgvMast.AllPage; LoopNo++)
            {
                int x = dgvMast.Rows.Count;
                for (var loop = 0; loop < dgvMast.Rows.Count; loop++)
                {
                    int loop_in = 0;
                    var datarow = worksheet.CreateRow(idx + loop + 1);
                    for (var loopin1 = 1; loopin1 < dgvMast.ColumnCount; loopin1++)
                    {
                        if (dgvMast.Columns[loopin1].HeaderText.Trim().Equals("ScreenID")
                                || dgvMast.Columns[loopin1].HeaderText.Trim().Equals("fSendSize")
                                //修改3.0.3.8 ，导出产生多余了空列
                                || dgvMast.Columns[loopin1].HeaderText.Trim().Equals("ProgramID")
                            )
                        {
                            continue;
                        }
                        var Cell1 = datarow.CreateCell(loop_in++);
                        // Null cells become empty text. Every other value is written as its string
                        // form, so numbers and dates are stored as text.
                        if (dgvMast.Rows[loop].Cells[loopin1].Value == null)
                        {
                            Cell1.SetCellValue("");
                        }
                        else {
                            Cell1.SetCellValue(dgvMast.Rows[loop].Cells[loopin1].Value.ToString());
                        }
                    }
                    // Lets the UI process messages while long exports run.
                    System.Windows.Forms.Application.DoEvents();
                }
                idx = idx + x;
                if (dgvMast.CurrentPage != dgvMast.AllPage)
                {
                    dgvMast.NextPage();
                }
            }
            workbook.Write(file);
            // FileMode.Create creates the file or overwrites an existing one.
            FileStream fs = new FileStream(sFile, FileMode.Create);
            workbook.Write(fs);
            fs.Close();

            workbook = null;
            file.Close();
            file.Dispose();
            MessageBox.Show("导出Excel完成!", "提示", MessageBoxButtons.OK);
        }

        private void ExportExcel1()
        {
        }

        private void ExportExcel(DataSet ds, String strExcelFileName)
        {
        }

        /// <summary>
        /// Asks each process with the given name to close its main window. If CloseMainWindow
        /// returns false, the process is killed. Any exception is rethrown wrapped with an empty
        /// message.
        /// </summary>
        private void KillProcess(string processName)
        {
            Process myproc = new Process();

            //得到所有打开的进程   
            try
            {

                foreach (Process thisproc in Process.GetProcessesByName(processName))
                {
                    if (!thisproc.CloseMainWindow())
                    {

                        thisproc.Kill();
                    }

                }

            }
            catch (Exception Exc)
            {

                throw new Exception("", Exc);
            }

        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview needs exactly one selected row, a current row and a positive Preview_handle.
            if (dgvMast.SelectedRows.Count <= 0)
                return;
            if (dgvMast.SelectedRows.Count > 1)
                return;
            if (dgvMast.CurrentRow == null)
                return;
            if (TORNEVIO.Common.propertydomain.Preview_handle <= 0)
                return;
            try
            {
                // Checks that the three ID cells convert to int. DBNull or non-numeric text throws
                // and ends the preview, while a null cell converts to 0 and passes.
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["ColfScreenID"].Value);
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["colfSectionID"].Value);
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["ColfProgramID"].Value);
            }
            catch
            {
                return;
            }
            // Reads the typed row bound behind the selected grid row.
            TORNEVIO.SendService.CMDLog.CMDLogRow row = (this.dgvMast.CurrentRow.DataBoundItem as DataRowView).Row as TORNEVIO.SendService.CMDLog.CMDLogRow;
            if (row != null)
            {
                // Rows with no DataPackage, such as those from the null-program branch of the
                // search, have nothing to send.
                if (row.IsDataPackageNull())
                {
                    return;
                }
                // Passes the program ID, screen width, height, screen type, 1 and device type to
                // the native preview.
                ShowPreviewForm(row.fProgramID.ToString(), row.Width, row.Height, row.ScreenType, 1, row.DeviceType);
                
                byte[] buffer = row.DataPackage;

                // dwData tags the message, cbData holds the byte count and lpData points to an
                // unmanaged copy of the package. A 4096-byte package, for example, gives cbData
                // 4096. The struct itself is then copied to unmanaged memory to serve as lParam.
                COPYDATASTRUCT cds;
                cds.dwData =(IntPtr)0x65;   //0x65 = 101
                cds.cbData = buffer.Length;
                cds.lpData = System.Runtime.InteropServices.Marshal.AllocHGlobal(buffer.Length);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, cds.lpData, buffer.Length);
                IntPtr mesCDS = System.Runtime.InteropServices.Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                System.Runtime.InteropServices.Marshal.StructureToPtr(cds, mesCDS, true);

                try
                {
                    //send message
                    SendMessage(TORNEVIO.Common.propertydomain.Preview_handle, WM_COPYDATA, IntPtr.Zero, mesCDS);
                }
                finally
                {
                    // Freeing here is valid only because SendMessage has already returned. The
                    // receiver must copy the data while it handles the message.
                    Marshal.FreeHGlobal(cds.lpData);
                    Marshal.DestroyStructure(mesCDS, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(mesCDS);
                }

            }
        }
        private void CMDLog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region launch workman

        /// <summary>
        /// Works like btnPreview_Click, except that it creates its own show window through
        /// Createshowform with language id 2 and the application folder, and sends to that window.
        /// It still needs a positive Preview_handle before it goes ahead.
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            if (dgvMast.SelectedRows.Count <= 0)
                return;
            if (dgvMast.SelectedRows.Count > 1)
                return;
            if (dgvMast.CurrentRow == null)
                return;
            if (TORNEVIO.Common.propertydomain.Preview_handle <= 0)
                return;
            try
            {
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["ColfScreenID"].Value);
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["colfSectionID"].Value);
                System.Convert.ToInt32(this.dgvMast.CurrentRow.Cells["ColfProgramID"].Value);
            }
            catch
            {
                return;
            }
            TORNEVIO.SendService.CMDLog.CMDLogRow row = (this.dgvMast.CurrentRow.DataBoundItem as DataRowView).Row as TORNEVIO.SendService.CMDLog.CMDLogRow;
            if (row != null)
            {
                if (row.IsDataPackageNull())
                {
                    return;
                }
                handle1 = Createshowform(2, this.Handle, System.AppDomain.CurrentDomain.BaseDirectory);
                // Called with an empty tempid and the same size, type and device values as
                // ShowPreviewForm.
                ShowDymaticForm(row.fProgramID.ToString(), string.Empty, row.Width, row.Height, row.ScreenType, 1, row.DeviceType);
                byte[] buffer = row.DataPackage;

                COPYDATASTRUCT cds;
                cds.dwData = (IntPtr)0x65;   //0x65 = 101
                cds.cbData = buffer.Length;
                cds.lpData = System.Runtime.InteropServices.Marshal.AllocHGlobal(buffer.Length);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, cds.lpData, buffer.Length);
                IntPtr mesCDS = System.Runtime.InteropServices.Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                System.Runtime.InteropServices.Marshal.StructureToPtr(cds, mesCDS, true);

                try
                {
                    //send message
                    SendMessage(handle1, WM_COPYDATA, IntPtr.Zero, mesCDS);
                }
                finally
                {
                    Marshal.FreeHGlobal(cds.lpData);
                    Marshal.DestroyStructure(mesCDS, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(mesCDS);
                }

            }
        }
        #endregion
        #region CMDLog
        /// <summary>
        /// Imports from the second native library. Createshow is called in FomartControl,
        /// DymaticAutotextFit in GetRowInfoOfPage, and Createshowform and ShowDymaticForm in
        /// btnPreview1_Click.
        /// </summary>
        [DllImport("sun_edshow.dll", EntryPoint = "DymaticAutotextFit", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int DymaticAutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);
        [DllImport("sun_edshow.dll", EntryPoint = "Createshow", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]  //CLIENTDLL_API int Createshow(void* apphandle);
        private static extern int Createshow(IntPtr apphandle);
        [DllImport("sun_edshow.dll", EntryPoint = "Createshowform", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int Createshowform(int languageid, IntPtr apphandle, string path);
        [DllImport("sun_edshow.dll", EntryPoint = "ShowDymaticForm", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int ShowDymaticForm(string advid, string tempid, int pw, int ph, int pc, int pp, int pcard);
        #endregion
        #endregion

        #endregion
    }
}
