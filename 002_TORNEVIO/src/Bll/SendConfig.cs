/*
 * Lists programs waiting to be sent to screens, sends or cancels them through a SOAP service, and
 * moves finished sends between a waiting grid and a sent grid. Each toolbar action starts its own
 * BackgroundWorker, passing the clicked button or the timer as the argument; DoWork,
 * ProgressChanged and RunWorkerCompleted then branch on that argument. The form's Tag holds the
 * running action: the progress dialog during a refresh, or the button during a send or cancel.
 * Rows being sent are queued in _sendList, which a timer-driven poll refreshes from the service
 * every 10 seconds. The send and poll workers share _sendList under a single lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// Hosted as a child control: the service client exists only after Load, so no toolbar action
    /// can run before the control is loaded.
    /// </summary>
    public class SendConfig : COM.Control.Child
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The timer was created with components as its container, so disposing components also
            // disposes timDefault and stops further polling.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStrip tlsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnSendSingle;
        private System.Windows.Forms.ToolStripButton btnSendAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Index 0 makes Search look in the screen name column; any other index searches the
        /// program name column.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cmbType;
        private System.Windows.Forms.ToolStripTextBox txtName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        /// <summary>
        /// Disabled until a search finds a match, which keeps Next from running before _Screen is
        /// set.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.SplitContainer spcDefault;
        private System.Windows.Forms.GroupBox grpWait;
        /// <summary>
        /// Rows are added by hand, so each object array added to it must follow this column order:
        /// 14 values from a refresh, 13 from the poll.
        /// </summary>
        private TORNEVIO.Common.DataGridViewEx dgvWait;
        private System.Windows.Forms.GroupBox grpSend;
        /// <summary>
        /// Takes only the 13-value rows that the poll reports as sent successfully.
        /// </summary>
        private TORNEVIO.Common.DataGridViewEx dgvSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenNameS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramNameS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidthS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeightS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceTypeS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddressS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGprsCodeS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditStateS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitUserS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuditUserS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenNameW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramNameW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidthW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeightW;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceTypeW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddressW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGprsCodeW;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditStateW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitUserW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuditUserW;
        /// <summary>
        /// Only the wait grid has this column, so rows that the poll puts back after a failed send
        /// leave it empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colGprsStateW;
        /// <summary>
        /// Enabled at design time with a 10000 ms interval, so it ticks from the start; the tick
        /// returns early until a send has queued rows.
        /// </summary>
        private System.Windows.Forms.Timer timDefault;
        private System.Windows.Forms.ToolStripButton btnCancelSingle;
        private System.Windows.Forms.ToolStripButton btnCancelAll;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendConfig));
            this.tlsDefault = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSendSingle = new System.Windows.Forms.ToolStripButton();
            this.btnSendAll = new System.Windows.Forms.ToolStripButton();
            this.btnCancelSingle = new System.Windows.Forms.ToolStripButton();
            this.btnCancelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbType = new System.Windows.Forms.ToolStripComboBox();
            this.txtName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.spcDefault = new System.Windows.Forms.SplitContainer();
            this.grpWait = new System.Windows.Forms.GroupBox();
            this.dgvWait = new TORNEVIO.Common.DataGridViewEx();
            this.colScreenIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenNameW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramNameW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidthW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeightW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceTypeW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIPAddressW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsCodeW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditStateW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSubmitUserW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditUserW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsStateW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grpSend = new System.Windows.Forms.GroupBox();
            this.dgvSend = new TORNEVIO.Common.DataGridViewEx();
            this.colScreenIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenNameS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramNameS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidthS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeightS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceTypeS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIPAddressS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsCodeS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditStateS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSubmitUserS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditUserS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timDefault = new System.Windows.Forms.Timer(this.components);
            this.tlsDefault.SuspendLayout();
            this.spcDefault.Panel1.SuspendLayout();
            this.spcDefault.Panel2.SuspendLayout();
            this.spcDefault.SuspendLayout();
            this.grpWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWait)).BeginInit();
            this.grpSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).BeginInit();
            this.SuspendLayout();
            // 
            // tlsDefault
            // 
            this.tlsDefault.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefresh,
            this.toolStripSeparator2,
            this.btnSendSingle,
            this.btnSendAll,
            this.btnCancelSingle,
            this.btnCancelAll,
            this.toolStripSeparator3,
            this.cmbType,
            this.txtName,
            this.btnSearch,
            this.btnNext});
            this.tlsDefault.Location = new System.Drawing.Point(0, 0);
            this.tlsDefault.Name = "tlsDefault";
            this.tlsDefault.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tlsDefault.Size = new System.Drawing.Size(1366, 39);
            this.tlsDefault.TabIndex = 2;
            this.tlsDefault.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(105, 36);
            this.btnRefresh.Text = "Refresh";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnSendSingle
            // 
            this.btnSendSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSendSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnSendSingle.Image")));
            this.btnSendSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendSingle.Name = "btnSendSingle";
            this.btnSendSingle.Size = new System.Drawing.Size(76, 36);
            this.btnSendSingle.Text = "Send";
            // 
            // btnSendAll
            // 
            this.btnSendAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSendAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSendAll.Image")));
            this.btnSendAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendAll.Name = "btnSendAll";
            this.btnSendAll.Size = new System.Drawing.Size(112, 36);
            this.btnSendAll.Text = "All Send";
            // 
            // btnCancelSingle
            // 
            this.btnCancelSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancelSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelSingle.Image")));
            this.btnCancelSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelSingle.Name = "btnCancelSingle";
            this.btnCancelSingle.Size = new System.Drawing.Size(94, 36);
            this.btnCancelSingle.Text = "Cancel";
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelAll.Image")));
            this.btnCancelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(130, 36);
            this.btnCancelAll.Text = "All Cancel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "屏",
            "节目"});
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(238, 39);
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 39);
            this.txtName.TextBox.MinimumSize = new System.Drawing.Size(52, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 36);
            this.btnSearch.Text = "Search";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(73, 36);
            this.btnNext.Text = "Next";
            // 
            // spcDefault
            // 
            this.spcDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDefault.Location = new System.Drawing.Point(0, 39);
            this.spcDefault.Margin = new System.Windows.Forms.Padding(6);
            this.spcDefault.Name = "spcDefault";
            this.spcDefault.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcDefault.Panel1
            // 
            this.spcDefault.Panel1.Controls.Add(this.grpWait);
            // 
            // spcDefault.Panel2
            // 
            this.spcDefault.Panel2.Controls.Add(this.grpSend);
            this.spcDefault.Size = new System.Drawing.Size(1366, 841);
            this.spcDefault.SplitterDistance = 414;
            this.spcDefault.SplitterWidth = 10;
            this.spcDefault.TabIndex = 3;
            // 
            // grpWait
            // 
            this.grpWait.Controls.Add(this.dgvWait);
            this.grpWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWait.Location = new System.Drawing.Point(0, 0);
            this.grpWait.Margin = new System.Windows.Forms.Padding(6);
            this.grpWait.Name = "grpWait";
            this.grpWait.Padding = new System.Windows.Forms.Padding(6);
            this.grpWait.Size = new System.Drawing.Size(1366, 414);
            this.grpWait.TabIndex = 0;
            this.grpWait.TabStop = false;
            this.grpWait.Text = "waiting";
            // 
            // dgvWait
            // 
            this.dgvWait.AllowUserToAddRows = false;
            this.dgvWait.AllowUserToDeleteRows = false;
            this.dgvWait.AllowUserToOrderColumns = true;
            this.dgvWait.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWait.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenIDW,
            this.colScreenNameW,
            this.colSectionIDW,
            this.colProgramIDW,
            this.colProgramNameW,
            this.colWidthW,
            this.colHeightW,
            this.colDeviceTypeW,
            this.colIPAddressW,
            this.colGprsCodeW,
            this.colAuditStateW,
            this.colSubmitUserW,
            this.colAuditUserW,
            this.colGprsStateW});
            this.dgvWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWait.Location = new System.Drawing.Point(6, 34);
            this.dgvWait.Margin = new System.Windows.Forms.Padding(6);
            this.dgvWait.Name = "dgvWait";
            this.dgvWait.ReadOnly = true;
            this.dgvWait.RowTemplate.Height = 23;
            this.dgvWait.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWait.Size = new System.Drawing.Size(1354, 374);
            this.dgvWait.TabIndex = 0;
            // 
            // colScreenIDW
            // 
            this.colScreenIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenIDW.DataPropertyName = "ScreenID";
            this.colScreenIDW.HeaderText = "ScreenID";
            this.colScreenIDW.Name = "colScreenIDW";
            this.colScreenIDW.ReadOnly = true;
            this.colScreenIDW.Width = 131;
            // 
            // colScreenNameW
            // 
            this.colScreenNameW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenNameW.DataPropertyName = "ScreenName";
            this.colScreenNameW.HeaderText = "ScreenName";
            this.colScreenNameW.Name = "colScreenNameW";
            this.colScreenNameW.ReadOnly = true;
            this.colScreenNameW.Width = 155;
            // 
            // colSectionIDW
            // 
            this.colSectionIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionIDW.DataPropertyName = "SectionID";
            this.colSectionIDW.HeaderText = "SectionID";
            this.colSectionIDW.Name = "colSectionIDW";
            this.colSectionIDW.ReadOnly = true;
            this.colSectionIDW.Width = 143;
            // 
            // colProgramIDW
            // 
            this.colProgramIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramIDW.DataPropertyName = "ProgramID";
            this.colProgramIDW.HeaderText = "ProgramID";
            this.colProgramIDW.Name = "colProgramIDW";
            this.colProgramIDW.ReadOnly = true;
            this.colProgramIDW.Width = 143;
            // 
            // colProgramNameW
            // 
            this.colProgramNameW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramNameW.DataPropertyName = "ProgramName";
            this.colProgramNameW.HeaderText = "ProgramName";
            this.colProgramNameW.Name = "colProgramNameW";
            this.colProgramNameW.ReadOnly = true;
            this.colProgramNameW.Width = 167;
            // 
            // colWidthW
            // 
            this.colWidthW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidthW.DataPropertyName = "Width";
            this.colWidthW.HeaderText = "Width";
            this.colWidthW.Name = "colWidthW";
            this.colWidthW.ReadOnly = true;
            this.colWidthW.Width = 95;
            // 
            // colHeightW
            // 
            this.colHeightW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeightW.DataPropertyName = "Height";
            this.colHeightW.HeaderText = "Height";
            this.colHeightW.Name = "colHeightW";
            this.colHeightW.ReadOnly = true;
            this.colHeightW.Width = 107;
            // 
            // colDeviceTypeW
            // 
            this.colDeviceTypeW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceTypeW.DataPropertyName = "DeviceType";
            this.colDeviceTypeW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceTypeW.HeaderText = "DeviceType";
            this.colDeviceTypeW.Name = "colDeviceTypeW";
            this.colDeviceTypeW.ReadOnly = true;
            this.colDeviceTypeW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceTypeW.Width = 155;
            // 
            // colIPAddressW
            // 
            this.colIPAddressW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIPAddressW.DataPropertyName = "IPAddress";
            this.colIPAddressW.HeaderText = "IPAddress";
            this.colIPAddressW.Name = "colIPAddressW";
            this.colIPAddressW.ReadOnly = true;
            this.colIPAddressW.Width = 143;
            // 
            // colGprsCodeW
            // 
            this.colGprsCodeW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsCodeW.DataPropertyName = "GprsCode";
            this.colGprsCodeW.HeaderText = "GprsCode";
            this.colGprsCodeW.Name = "colGprsCodeW";
            this.colGprsCodeW.ReadOnly = true;
            this.colGprsCodeW.Width = 131;
            // 
            // colAuditStateW
            // 
            this.colAuditStateW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditStateW.DataPropertyName = "AuditState";
            this.colAuditStateW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditStateW.HeaderText = "AuditState";
            this.colAuditStateW.Name = "colAuditStateW";
            this.colAuditStateW.ReadOnly = true;
            this.colAuditStateW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditStateW.Width = 155;
            // 
            // colSubmitUserW
            // 
            this.colSubmitUserW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUserW.DataPropertyName = "SubmitUser";
            this.colSubmitUserW.HeaderText = "SubmitUser";
            this.colSubmitUserW.Name = "colSubmitUserW";
            this.colSubmitUserW.ReadOnly = true;
            this.colSubmitUserW.Width = 155;
            // 
            // colAuditUserW
            // 
            this.colAuditUserW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditUserW.DataPropertyName = "AuditUser";
            this.colAuditUserW.HeaderText = "AuditUser";
            this.colAuditUserW.Name = "colAuditUserW";
            this.colAuditUserW.ReadOnly = true;
            this.colAuditUserW.Width = 143;
            // 
            // colGprsStateW
            // 
            this.colGprsStateW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsStateW.DataPropertyName = "GprsState";
            this.colGprsStateW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colGprsStateW.HeaderText = "GprsState";
            this.colGprsStateW.Name = "colGprsStateW";
            this.colGprsStateW.ReadOnly = true;
            this.colGprsStateW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGprsStateW.Width = 143;
            // 
            // grpSend
            // 
            this.grpSend.Controls.Add(this.dgvSend);
            this.grpSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSend.Location = new System.Drawing.Point(0, 0);
            this.grpSend.Margin = new System.Windows.Forms.Padding(6);
            this.grpSend.Name = "grpSend";
            this.grpSend.Padding = new System.Windows.Forms.Padding(6);
            this.grpSend.Size = new System.Drawing.Size(1366, 417);
            this.grpSend.TabIndex = 2;
            this.grpSend.TabStop = false;
            this.grpSend.Text = "sended";
            // 
            // dgvSend
            // 
            this.dgvSend.AllowUserToAddRows = false;
            this.dgvSend.AllowUserToDeleteRows = false;
            this.dgvSend.AllowUserToOrderColumns = true;
            this.dgvSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenIDS,
            this.colScreenNameS,
            this.colSectionIDS,
            this.colProgramIDS,
            this.colProgramNameS,
            this.colWidthS,
            this.colHeightS,
            this.colDeviceTypeS,
            this.colIPAddressS,
            this.colGprsCodeS,
            this.colAuditStateS,
            this.colSubmitUserS,
            this.colAuditUserS});
            this.dgvSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSend.Location = new System.Drawing.Point(6, 34);
            this.dgvSend.Margin = new System.Windows.Forms.Padding(6);
            this.dgvSend.Name = "dgvSend";
            this.dgvSend.ReadOnly = true;
            this.dgvSend.RowTemplate.Height = 23;
            this.dgvSend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSend.Size = new System.Drawing.Size(1354, 377);
            this.dgvSend.TabIndex = 2;
            // 
            // colScreenIDS
            // 
            this.colScreenIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenIDS.DataPropertyName = "ScreenID";
            this.colScreenIDS.HeaderText = "ScreenID";
            this.colScreenIDS.Name = "colScreenIDS";
            this.colScreenIDS.ReadOnly = true;
            this.colScreenIDS.Width = 131;
            // 
            // colScreenNameS
            // 
            this.colScreenNameS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenNameS.DataPropertyName = "ScreenName";
            this.colScreenNameS.HeaderText = "ScreenName";
            this.colScreenNameS.Name = "colScreenNameS";
            this.colScreenNameS.ReadOnly = true;
            this.colScreenNameS.Width = 155;
            // 
            // colSectionIDS
            // 
            this.colSectionIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionIDS.DataPropertyName = "SectionID";
            this.colSectionIDS.HeaderText = "SectionID";
            this.colSectionIDS.Name = "colSectionIDS";
            this.colSectionIDS.ReadOnly = true;
            this.colSectionIDS.Width = 143;
            // 
            // colProgramIDS
            // 
            this.colProgramIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramIDS.DataPropertyName = "ProgramID";
            this.colProgramIDS.HeaderText = "ProgramID";
            this.colProgramIDS.Name = "colProgramIDS";
            this.colProgramIDS.ReadOnly = true;
            this.colProgramIDS.Width = 143;
            // 
            // colProgramNameS
            // 
            this.colProgramNameS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramNameS.DataPropertyName = "ProgramName";
            this.colProgramNameS.HeaderText = "ProgramName";
            this.colProgramNameS.Name = "colProgramNameS";
            this.colProgramNameS.ReadOnly = true;
            this.colProgramNameS.Width = 167;
            // 
            // colWidthS
            // 
            this.colWidthS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidthS.DataPropertyName = "Width";
            this.colWidthS.HeaderText = "Width";
            this.colWidthS.Name = "colWidthS";
            this.colWidthS.ReadOnly = true;
            this.colWidthS.Width = 95;
            // 
            // colHeightS
            // 
            this.colHeightS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeightS.DataPropertyName = "Height";
            this.colHeightS.HeaderText = "Height";
            this.colHeightS.Name = "colHeightS";
            this.colHeightS.ReadOnly = true;
            this.colHeightS.Width = 107;
            // 
            // colDeviceTypeS
            // 
            this.colDeviceTypeS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceTypeS.DataPropertyName = "DeviceType";
            this.colDeviceTypeS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceTypeS.HeaderText = "DeviceType";
            this.colDeviceTypeS.Name = "colDeviceTypeS";
            this.colDeviceTypeS.ReadOnly = true;
            this.colDeviceTypeS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceTypeS.Width = 155;
            // 
            // colIPAddressS
            // 
            this.colIPAddressS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIPAddressS.DataPropertyName = "IPAddress";
            this.colIPAddressS.HeaderText = "IPAddress";
            this.colIPAddressS.Name = "colIPAddressS";
            this.colIPAddressS.ReadOnly = true;
            this.colIPAddressS.Width = 143;
            // 
            // colGprsCodeS
            // 
            this.colGprsCodeS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsCodeS.DataPropertyName = "GprsCode";
            this.colGprsCodeS.HeaderText = "GprsCode";
            this.colGprsCodeS.Name = "colGprsCodeS";
            this.colGprsCodeS.ReadOnly = true;
            this.colGprsCodeS.Width = 131;
            // 
            // colAuditStateS
            // 
            this.colAuditStateS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditStateS.DataPropertyName = "AuditState";
            this.colAuditStateS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditStateS.HeaderText = "AuditState";
            this.colAuditStateS.Name = "colAuditStateS";
            this.colAuditStateS.ReadOnly = true;
            this.colAuditStateS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditStateS.Width = 155;
            // 
            // colSubmitUserS
            // 
            this.colSubmitUserS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUserS.DataPropertyName = "SubmitUser";
            this.colSubmitUserS.HeaderText = "SubmitUser";
            this.colSubmitUserS.Name = "colSubmitUserS";
            this.colSubmitUserS.ReadOnly = true;
            this.colSubmitUserS.Width = 155;
            // 
            // colAuditUserS
            // 
            this.colAuditUserS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditUserS.DataPropertyName = "AuditUser";
            this.colAuditUserS.HeaderText = "AuditUser";
            this.colAuditUserS.Name = "colAuditUserS";
            this.colAuditUserS.ReadOnly = true;
            this.colAuditUserS.Width = 143;
            // 
            // timDefault
            // 
            this.timDefault.Enabled = true;
            this.timDefault.Interval = 10000;
            // 
            // SendConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(1366, 880);
            this.Controls.Add(this.spcDefault);
            this.Controls.Add(this.tlsDefault);
            this.Margin = new System.Windows.Forms.Padding(24);
            this.Name = "SendConfig";
            this.tlsDefault.ResumeLayout(false);
            this.tlsDefault.PerformLayout();
            this.spcDefault.Panel1.ResumeLayout(false);
            this.spcDefault.Panel2.ResumeLayout(false);
            this.spcDefault.ResumeLayout(false);
            this.grpWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWait)).EndInit();
            this.grpSend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Region

        /// <summary>
        /// Event wiring runs after InitializeComponent because the handlers attach to controls that
        /// it creates.
        /// </summary>
        public SendConfig()
        {
            InitializeComponent();
            RegionEvent();
        }
        private void RegionEvent()
        {
            this.Load += new EventHandler(SendConfig_Load);
            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.btnSendSingle.Click += new EventHandler(btnSendSingle_Click);
            this.btnSendAll.Click += new EventHandler(btnSendAll_Click);
            this.btnCancelSingle.Click += new EventHandler(btnCancelSingle_Click);
            this.btnCancelAll.Click += new EventHandler(btnCancelAll_Click);
            this.btnSearch.Click += new EventHandler(btnSearch_Click);
            this.btnNext.Click += new EventHandler(btnNext_Click);
            this.timDefault.Tick += new EventHandler(timDefault_Tick);
        }
        #endregion
        #region Event
        private void SendConfig_Load(object sender, EventArgs e)
        {
            // The security code is attached once, as a SOAP header on the single client that every
            // worker reuses.
            this._header = new TORNEVIO.BllService.SecuritySoapHeader();
            this._header.SecurityCode = COM.Control.Base.SecurityCode;
            this._client = new TORNEVIO.BllService.BllService();
            this._client.SecuritySoapHeaderValue = this._header;

            this.FormatControl();
        }
        #endregion
        #region Method private
        private void FormatControl()
        {
            // Applies the language before the EN check, so the English combo entries that follow
            // replace whatever the language step set.
            new COM.Library.LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);

            if (COM.Control.Base.AppLang == "EN")
            {
                this.cmbType.Items.Clear();
                this.cmbType.Items.AddRange(new object[] { "screen", "program" });
            }

            this.dgvWait.AutoGenerateColumns = false;
            this.dgvSend.AutoGenerateColumns = false;

            // Picks the screen-name search by default, and disables Next again until a search sets
            // up its match list.
            this.cmbType.SelectedIndex = 0;
            this.btnNext.Enabled = false;

            // Binds each combo column to its lookup list, so a stored integer code is shown as its
            // message text; the audit and GPRS lists depend on the application language.
            this.FormatDeviceType(this.colDeviceTypeW, TORNEVIO.Model.ScreenInfo.GetDeviceType());
            this.FormatDeviceType(this.colDeviceTypeS, TORNEVIO.Model.ScreenInfo.GetDeviceType());
            this.FormatDeviceType(this.colGprsStateW, TORNEVIO.Model.ScreenInfo.GetGPRS_STATE(COM.Control.Base.AppLang));
            this.FormatDeviceType(this.colAuditStateW, TORNEVIO.Model.ScreenInfo.GetAuditState(COM.Control.Base.AppLang));
            this.FormatDeviceType(this.colAuditStateS, TORNEVIO.Model.ScreenInfo.GetAuditState(COM.Control.Base.AppLang));
        }
        /// <summary>
        /// Lookup is by the Index member and display by the Message member of each EnumInfo; the
        /// column's name aside, it serves all five combo columns.
        /// </summary>
        private void FormatDeviceType(DataGridViewComboBoxColumn sender, List<TORNEVIO.Model.EnumInfo> view)
        {
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = view;
        }
        /// <summary>
        /// Builds a fixed nine-entry list, with code 99 mapped to an empty message and codes 0 to 7
        /// mapped to fixed texts, and binds the column to it the same way FormatDeviceType does.
        /// </summary>
        private void FormatAuditState(DataGridViewComboBoxColumn sender)
        {
            List<TORNEVIO.Model.EnumInfo> list = new List<TORNEVIO.Model.EnumInfo>();
            list.Add(new TORNEVIO.Model.EnumInfo(99, ""));
            list.Add(new TORNEVIO.Model.EnumInfo(0, "新建"));
            list.Add(new TORNEVIO.Model.EnumInfo(1, "待审核"));
            list.Add(new TORNEVIO.Model.EnumInfo(2, "审核通过"));
            list.Add(new TORNEVIO.Model.EnumInfo(3, "审核失败"));
            list.Add(new TORNEVIO.Model.EnumInfo(4, "发送中"));
            list.Add(new TORNEVIO.Model.EnumInfo(5, "发送成功"));
            list.Add(new TORNEVIO.Model.EnumInfo(6, "发送失败"));
            list.Add(new TORNEVIO.Model.EnumInfo(7, "待发送"));
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = list;
        }
        #endregion
        #region Method protected

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Both grids are emptied before reloading; the sent grid stays empty until the poll
            // reports new successes.
            this.dgvWait.Rows.Clear();
            this.dgvSend.Rows.Clear();

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            TORNEVIO.Control.fProgress fProgress = new TORNEVIO.Control.fProgress();
            this.FormatRunObject(ref backgroundWorker, true, true);

            fProgress.CurrentRunObject = backgroundWorker;
            fProgress.CancelRun += new TORNEVIO.Control.fProgress.CancelRunHandler(this.Progress_CancelRun);

            // Tag must hold the dialog before the worker starts, because RunLoadData and
            // ProgressChanged reach the worker and the dialog's fields through this.Tag.
            this.Tag = fProgress;
            // The button itself is the argument, which DoWork compares to choose RunLoadData.
            backgroundWorker.RunWorkerAsync(this.btnRefresh);
            // Modal until RunWorkerCompleted closes the dialog; the dialog's cancel event reaches
            // the worker through Progress_CancelRun.
            fProgress.ShowDialog(this);
        }

        /// <summary>
        /// Every worker gets the same three handlers, so the handlers tell the operations apart by
        /// the argument or the Tag, never by which worker raised the event.
        /// </summary>
        private void FormatRunObject(ref BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;
            backgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorkerObject_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorkerObject_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorkerObject_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on a pool thread; an argument matching none of the branches does nothing and
        /// completes normally.
        /// </summary>
        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument.Equals(this.btnRefresh))
            {
                this.RunLoadData(e);
            }
            else if (e.Argument.Equals(this.btnSendSingle))
            {
                // The send and poll workers take turns on _sendList, which the poll replaces.
                lock (this._sendListLock)
                {
                    this.RunSendSingleData(e);
                }
            }
            else if (e.Argument.Equals(this.btnSendAll))
            {
                lock (this._sendListLock)
                {
                    this.RunSendAllData(e);
                }
            }
            else if (e.Argument.Equals(this.timDefault))
            {
                lock (this._sendListLock)
                {
                    this.RunBackgroundQuery(e);
                }
            }
            else if (e.Argument.Equals(this.btnCancelSingle))
            {
                // Cancels do not touch _sendList, so they run without the lock.
                this.RunCancelSingleData(e);
            }
            else if (e.Argument.Equals(this.btnCancelAll))
            {
                this.RunCancelAllData(e);
            }
        }

        private void RunLoadData(DoWorkEventArgs e)
        {
            this._waitList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();
            // The service fills _waitList through the ref parameter; the constant 1 is passed as
            // the service expects.
            int? result = this._client.SendConfigGetSendProgram(COM.Control.Base.UserID, COM.Control.Base.UserPWD, 1, ref this._waitList);

            // A negative result cancels the load, which ends at RunWorkerCompleted closing the
            // dialog with no rows added.
            if (result < 0)
            {
                e.Cancel = true;
                return;
            }

            (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0, null);

            if (this._waitList.Count > 0)
            {
                for (int i = 0; i < this._waitList.Count; i++)
                {
                    // Checked once per row, so a cancel from the dialog stops before the next row
                    // is added to the grid.
                    if ((this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Scales the row position to the dialog's CurrentMax; with CurrentMax 100 and
                    // 3 rows, i = 0 gives 100/3 = 33.3, which rounds to 33, and i = 2 gives 100.
                    int percent = Convert.ToInt32((float)((i + 1) * Convert.ToInt32((this.Tag as TORNEVIO.Control.fProgress).CurrentMax)) / (float)this._waitList.Count);
                    // Only the index is sent; ProgressChanged reads the row itself from _waitList
                    // on the UI thread, which is where grid rows may be added.
                    object[] obj = new object[] { i, this._waitList.Count, this.btnRefresh };
                    (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(percent, obj);

                    // Each reported row waits 50 ms, so 200 rows take at least 10 seconds to show.
                    System.Threading.Thread.Sleep(50);
                }
            }
        }
        /// <summary>
        /// Reads the selected wait rows and builds three things: status rows set to PreSend, send
        /// rows, and queue entries for the poll.
        /// </summary>
        private void RunSendSingleData(DoWorkEventArgs e)
        {
            //组织待发送列表[继续处理未进入发送状态的数据]
            if (this._sendList == null)
            {
                this._sendList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();
            }
            //更新节目状态
            TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable rppList = new TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            TORNEVIO.BllService.T_Send.T_SendDataTable tsList = new TORNEVIO.BllService.T_Send.T_SendDataTable();
            List<TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow> added = new List<TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow>();

            // Reads grid cells from the worker thread while the UI thread is free; the selection
            // is read again on completion to remove the same rows.
            foreach (DataGridViewRow dgvr in this.dgvWait.SelectedRows)
            {
                int screenID = Convert.ToInt32(dgvr.Cells["colScreenIDW"].Value);
                string screenName = Convert.ToString(dgvr.Cells["colScreenNameW"].Value);
                int sectionID = Convert.ToInt32(dgvr.Cells["colSectionIDW"].Value);
                int programID = Convert.ToInt32(dgvr.Cells["colProgramIDW"].Value);
                string programName = Convert.ToString(dgvr.Cells["colProgramNameW"].Value);
                int width = Convert.ToInt32(dgvr.Cells["colWidthW"].Value);
                int height = Convert.ToInt32(dgvr.Cells["colHeightW"].Value);
                int deviceType = Convert.ToInt32(dgvr.Cells["colDeviceTypeW"].Value);
                string ipAddress = Convert.ToString(dgvr.Cells["colIPAddressW"].Value);
                string gcode = Convert.ToString(dgvr.Cells["colGprsCodeW"].Value);
                int auditState = Convert.ToInt32(dgvr.Cells["colAuditStateW"].Value);
                string submitUser = Convert.ToString(dgvr.Cells["colSubmitUserW"].Value);
                string auditUser = Convert.ToString(dgvr.Cells["colAuditUserW"].Value);

                TORNEVIO.BllService.T_Send.T_SendRow tsr = tsList.NewT_SendRow();
                tsr.ScreenID = screenID;
                tsr.SectionID = sectionID;
                tsr.ProgramID = programID;
                // The command, rank and audit user columns are set to null first; AuditUser is
                // then given the grid value, so only command and rank stay null.
                tsr.SetCommandNull();
                tsr.SetSendRankNull();
                tsr.SetAuditUserNull();
                tsr.AuditUser = auditUser;
                tsr.SendUser = COM.Control.Base.UserID;
                tsr.Flag = 0;
                tsList.AddT_SendRow(tsr);

                TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramRow rppr = rppList.NewR_ScreenProgramRow();
                rppr.ScreenID = screenID;
                rppr.SectionID = sectionID;
                rppr.ProgramID = programID;
                // Each sent row is marked PreSend in the status table; the poll later watches for
                // SendSucceed or SendFailed.
                rppr.AuditState = (int)TORNEVIO.Model.Enum.AuditState.PreSend;
                rppList.AddR_ScreenProgramRow(rppr);

                //组织待发送列表[继续处理未进入发送状态的数据]
                if (this._sendList.FindByScreenIDSectionIDProgramID(screenID, sectionID, programID) == null)
                {
                    TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow rpr = this._sendList.NewR_SendProgramRow();
                    rpr.ScreenID = screenID;
                    rpr.ScreenName = screenName;
                    rpr.SectionID = sectionID;
                    rpr.ProgramID = programID;
                    rpr.ProgramName = programName;
                    rpr.Width = width;
                    rpr.Height = height;
                    rpr.DeviceType = deviceType;
                    rpr.IPAddress = ipAddress;
                    rpr.GPRS_CODE = gcode;
                    rpr.AuditState = auditState;
                    rpr.SubmitUser = submitUser;
                    rpr.AuditUser = auditUser;
                    this._sendList.AddR_SendProgramRow(rpr);
                    added.Add(rpr);
                }
            }

            // A failed or null result takes back the rows queued for polling, and completion keeps
            // the selected rows.
            int? result = this._client.SendConfigSetSendAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, rppList, tsList);
            // Checking for null separately matters, since a null int? compared with 0 gives false.
            if (result < 0 || result == null)
            {
                foreach (TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow row in added)
                {
                    this._sendList.RemoveR_SendProgramRow(row);
                }
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Same as RunSendSingleData, but it takes every wait row, not just the selected ones.
        /// </summary>
        private void RunSendAllData(DoWorkEventArgs e)
        {
            //组织待发送列表[继续处理未进入发送状态的数据]
            if (this._sendList == null)
            {
                this._sendList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();
            }
            //更新节目状态
            TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable rppList = new TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            TORNEVIO.BllService.T_Send.T_SendDataTable tsList = new TORNEVIO.BllService.T_Send.T_SendDataTable();
            List<TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow> added = new List<TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow>();

            // Iterates all grid rows, including any the poll put back after a failed send.
            foreach (DataGridViewRow dgvr in this.dgvWait.Rows)
            {
                int screenID = Convert.ToInt32(dgvr.Cells["colScreenIDW"].Value);
                string screenName = Convert.ToString(dgvr.Cells["colScreenNameW"].Value);
                int sectionID = Convert.ToInt32(dgvr.Cells["colSectionIDW"].Value);
                int programID = Convert.ToInt32(dgvr.Cells["colProgramIDW"].Value);
                string programName = Convert.ToString(dgvr.Cells["colProgramNameW"].Value);
                int width = Convert.ToInt32(dgvr.Cells["colWidthW"].Value);
                int height = Convert.ToInt32(dgvr.Cells["colHeightW"].Value);
                int deviceType = Convert.ToInt32(dgvr.Cells["colDeviceTypeW"].Value);
                string ipAddress = Convert.ToString(dgvr.Cells["colIPAddressW"].Value);
                string gcode = Convert.ToString(dgvr.Cells["colGprsCodeW"].Value);
                int auditState = Convert.ToInt32(dgvr.Cells["colAuditStateW"].Value);
                string submitUser = Convert.ToString(dgvr.Cells["colSubmitUserW"].Value);
                string auditUser = Convert.ToString(dgvr.Cells["colAuditUserW"].Value);

                TORNEVIO.BllService.T_Send.T_SendRow tsr = tsList.NewT_SendRow();
                tsr.ScreenID = screenID;
                tsr.SectionID = sectionID;
                tsr.ProgramID = programID;
                tsr.SetCommandNull();
                tsr.SetSendRankNull();
                tsr.SetAuditUserNull();
                tsr.AuditUser = auditUser;
                tsr.SendUser = COM.Control.Base.UserID;
                tsr.Flag = 0;
                tsList.AddT_SendRow(tsr);

                TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramRow rppr = rppList.NewR_ScreenProgramRow();
                rppr.ScreenID = screenID;
                rppr.SectionID = sectionID;
                rppr.ProgramID = programID;
                rppr.AuditState = (int)TORNEVIO.Model.Enum.AuditState.PreSend;
                rppList.AddR_ScreenProgramRow(rppr);

                //组织待发送列表[继续处理未进入发送状态的数据]
                if (this._sendList.FindByScreenIDSectionIDProgramID(screenID, sectionID, programID) == null)
                {
                    TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow rpr = this._sendList.NewR_SendProgramRow();
                    rpr.ScreenID = screenID;
                    rpr.ScreenName = screenName;
                    rpr.SectionID = sectionID;
                    rpr.ProgramID = programID;
                    rpr.ProgramName = programName;
                    rpr.Width = width;
                    rpr.Height = height;
                    rpr.DeviceType = deviceType;
                    rpr.IPAddress = ipAddress;
                    rpr.GPRS_CODE = gcode;
                    rpr.AuditState = auditState;
                    rpr.SubmitUser = submitUser;
                    rpr.AuditUser = auditUser;
                    this._sendList.AddR_SendProgramRow(rpr);
                    added.Add(rpr);
                }
            }

            // On success the completion handler clears the whole wait grid.
            int? result = this._client.SendConfigSetSendAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, rppList, tsList);
            // Rolling back only the rows in added leaves entries queued by earlier sends in place.
            if (result < 0 || result == null)
            {
                foreach (TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow row in added)
                {
                    this._sendList.RemoveR_SendProgramRow(row);
                }
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Runs on the single poll worker, under the lock, so _sendList cannot be replaced or
        /// shrunk while a send is adding to it.
        /// </summary>
        private void RunBackgroundQuery(DoWorkEventArgs e)
        {
            // The service may replace _sendList through the ref parameter, with states updated for
            // each queued row.
            int? result = this._client.SendConfigGetProgramState(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._sendList);

            if (result < 0 || result == null)
            {
                // A failed query leaves the queue as it was and reports nothing; the next tick
                // tries again.
                return;
            }
            else
            {
                int i = 0;
                // The index moves only when a row stays; removing a row shifts the next one into
                // slot i. With states [Sending, Succeeded, Failed], i is 0, then 1, and both
                // finished rows are removed at index 1.
                while (i < this._sendList.Count)
                {
                    TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow row = this._sendList.Rows[i] as TORNEVIO.BllService.R_ScreenProgram.R_SendProgramRow;

                    if (row.AuditState == (int)TORNEVIO.Model.Enum.AuditState.SendSucceed
                            || row.AuditState == (int)TORNEVIO.Model.Enum.AuditState.SendFailed)
                    {
                        // The two zeros fill the index and total slots that ProgressChanged reads
                        // for every state, and the timer in slot 2 routes the report to
                        // RunBackgroundQueryChanged.
                        object[] state = new object[] { 0, 0, this.timDefault, new object[] { row.ScreenID, row.ScreenName, row.SectionID, row.ProgramID, row.ProgramName, row.Width, 
                                                                                              row.Height, row.DeviceType, row.IPAddress, row.GPRS_CODE, row.AuditState, row.SubmitUser, row.AuditUser } };
                        ((e.Argument as Timer).Tag as BackgroundWorker)
                                            .ReportProgress(row.AuditState, state);

                        this._sendList.RemoveR_SendProgramRow(row);
                        // Waits 100 ms after each finished row before checking the next one.
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }
        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The null state comes only from the start of RunLoadData, when Tag holds the progress
            // dialog.
            if (e.UserState == null)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ...";
                return;
            }

            object[] args = (e.UserState as object[]);
            // Index and total are read for every report; the poll sends 0 for both.
            int index = Convert.ToInt32(args[0]);
            int total = Convert.ToInt32(args[1]);

            if (args[2].Equals(this.btnRefresh))
            {
                this.RunLoadDataChanged(e.ProgressPercentage, index, total);
            }
            else if (args[2].Equals(this.timDefault))
            {
                this.RunBackgroundQueryChanged(e.ProgressPercentage, args[3]);
            }
        }
        /// <summary>
        /// Runs on the UI thread for each loaded row. It updates the dialog counters, for example
        /// "3/10" and "30%", then appends that row to the wait grid.
        /// </summary>
        private void RunLoadDataChanged(int current, int index, int total)
        {
            (this.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);

            // The bar switches to Blocks only when the last row also reaches 100 percent, which
            // depends on CurrentMax being 100.
            if (index + 1 == total && current == 100)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            }

            int screenID = this._waitList[index].ScreenID;
            string screenName = this._waitList[index].ScreenName;
            int sectionID = this._waitList[index].SectionID;
            int programID = this._waitList[index].ProgramID;
            string programName = this._waitList[index].ProgramName;
            // Nullable service columns become an empty string or a null int?, so empty cells show
            // instead of the typed row throwing on a null read.
            string width = string.Empty;
            if (!this._waitList[index].IsWidthNull())
            {
                width = this._waitList[index].Width.ToString();
            }
            string height = string.Empty;
            if (!this._waitList[index].IsHeightNull())
            {
                height = this._waitList[index].Height.ToString();
            }
            int? deviceType = null;
            if (!this._waitList[index].IsDeviceTypeNull())
            {
                deviceType = this._waitList[index].DeviceType;
            }
            string ipAddress = string.Empty;
            if (!this._waitList[index].IsIPAddressNull())
            {
                ipAddress = this._waitList[index].IPAddress;
            }
            string gcode = string.Empty;
            if (!this._waitList[index].IsGPRS_CODENull())
            {
                gcode = this._waitList[index].GPRS_CODE;
            }
            int? auditState = null;
            if (!this._waitList[index].IsAuditStateNull())
            {
                auditState = this._waitList[index].AuditState;
            }
            string submitUser = string.Empty;
            if (!this._waitList[index].IsSubmitUserNull())
            {
                submitUser = this._waitList[index].SubmitUser;
            }
            string auditUser = string.Empty;
            if (!this._waitList[index].IsAuditUserNull())
            {
                auditUser = this._waitList[index].AuditUser;
            }
            int gprStat = this._waitList[index].GPRS_STATE;
            // The 14 values follow the wait grid's column order, and the last one fills the GPRS
            // state column.
            this.dgvWait.Rows.Add(new object[] { screenID, screenName, sectionID, programID, programName, width, height, deviceType, ipAddress, gcode,
                                                 auditState, submitUser, auditUser, gprStat });
        }
        /// <summary>
        /// The first argument is the audit state that the poll sent as the progress percentage; any
        /// state other than the two shown adds nothing.
        /// </summary>
        private void RunBackgroundQueryChanged(int auditState, object sender)
        {
            if (auditState == (int)TORNEVIO.Model.Enum.AuditState.SendSucceed)
            {
                dgvSend.Rows.Add(sender as object[]);
                return;
            }

            if (auditState == (int)TORNEVIO.Model.Enum.AuditState.SendFailed)
            {
                // A failed send goes back into the wait grid so it can be sent again.
                dgvWait.Rows.Add(sender as object[]);
                return;
            }
        }

        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The poll's end leaves Tag alone, as Tag belongs to the refresh, send or cancel that
            // may be running at the same time.
            if (this.Tag != null && sender != this.timDefault.Tag)
            {
                // A refresh's completion only closes its dialog, which ends ShowDialog; it shows
                // no error or cancel message.
                if (this.Tag is TORNEVIO.Control.fProgress)
                {
                    (this.Tag as TORNEVIO.Control.fProgress).Close();
                }
                else if (e.Error != null)
                {
                    // An exception thrown by a service call in DoWork is shown here as its
                    // message.
                    MessageBox.Show(this, e.Error.Message);
                }
                else if (e.Cancelled)
                {
                    // e.Cancel set after a failed or null service result lands here, and the wait
                    // grid is left unchanged.
                    new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty).ShowDialog(this);
                }
                else if (this.Tag.Equals(this.btnSendSingle))
                {
                    // Rows are removed by always taking SelectedRows[0], since each removal
                    // shrinks the selection; the count is read once, so 3 selected rows means 3
                    // removals.
                    for (int i = this.dgvWait.SelectedRows.Count; i > 0; i--)
                    {
                        this.dgvWait.Rows.Remove(this.dgvWait.SelectedRows[0]);
                    }
                }
                else if (this.Tag.Equals(this.btnSendAll))
                {
                    // The wait grid is filled with Rows.Add and never bound, so its rows are
                    // cleared here as well as any DataSource.
                    DataTable dt = (DataTable)this.dgvWait.DataSource;
                    // Detaching first avoids Rows.Clear failing on a grid with a DataSource.
                    this.dgvWait.DataSource = null;
                    this.dgvWait.Rows.Clear();
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
                else if (this.Tag.Equals(this.btnCancelSingle))
                {
                    for (int i = this.dgvWait.SelectedRows.Count; i > 0; i--)
                    {
                        this.dgvWait.Rows.Remove(this.dgvWait.SelectedRows[0]);
                    }
                }
                else if (this.Tag.Equals(this.btnCancelAll))
                {
                    DataTable dt = (DataTable)this.dgvWait.DataSource;
                    this.dgvWait.DataSource = null;
                    this.dgvWait.Rows.Clear();
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
                // Clearing Tag after each send, cancel or refresh lets Progress_CancelRun tell
                // that no dialog is running.
                this.Tag = null;
            }
        }

        /// <summary>
        /// Raised by the progress dialog; the worker sees CancellationPending at its next row and
        /// ends cancelled.
        /// </summary>
        private void Progress_CancelRun()
        {
            if (this.Tag == null)
            {
                return;
            }
            (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync();
        }

        private void btnSendSingle_Click(object sender, EventArgs e)
        {
            // Returns without a worker or a prompt when nothing is selected.
            if (this.dgvWait.SelectedRows == null)
            {
                return;
            }

            if (this.dgvWait.SelectedRows.Count <= 0)
            {
                return;
            }

            // The user must confirm with Yes before anything is sent.
            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FormatRunObject(ref backgroundWorker, true, true);
            backgroundWorker.RunWorkerAsync(this.btnSendSingle);
            // Setting Tag after starting the worker is fine, because RunWorkerCompleted is raised
            // on the UI thread only after this handler returns.
            this.Tag = this.btnSendSingle;
        }
        private void btnSendAll_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.Rows == null)
            {
                return;
            }

            if (this.dgvWait.Rows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FormatRunObject(ref backgroundWorker, true, true);
            backgroundWorker.RunWorkerAsync(this.btnSendAll);
            // While a send runs, Tag holds the button, so ProgressChanged or a completion that
            // expects the progress dialog in Tag would not find it.
            this.Tag = this.btnSendAll;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty or whitespace term keeps the previous matches and Next state.
            if (this.txtName.Text.Trim().Length <= 0)
            {
                return;
            }

            // Each search rebuilds the match list and starts again from the first match.
            this._Screen = new List<DataGridViewRow>();
            this._Index = 0;

            string colName = string.Empty;
            if (this.cmbType.SelectedIndex == 0)
            {
                colName = "colScreenNameW";
            }
            else
            {
                colName = "colProgramNameW";
            }
            foreach (DataGridViewRow dgvr in this.dgvWait.Rows)
            {
                // Case-insensitive substring match on the trimmed term, so "ab" matches "xABy".
                if (dgvr.Cells[colName].Value.ToString().ToLower().IndexOf(this.txtName.Text.Trim().ToLower()) >= 0)
                {
                    this._Screen.Add(dgvr);
                }
            }
            if (this._Screen.Count > 0)
            {
                this.btnNext.Enabled = true;

                for (int i = 0; i < this.dgvWait.Rows.Count; i++)
                {
                    this.dgvWait.Rows[i].Selected = false;
                }
                // Selects the first match and moves _Index to 1, so Next continues with the second
                // match.
                int index = this._Screen[this._Index].Index;

                this.dgvWait.Rows[index].Selected = true;

                this._Index++;
            }
            else
            {
                // No match disables Next, but the old _Screen is still replaced by the empty list.
                this.btnNext.Enabled = false;
                return;
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Matches whose rows have left the grid (reload, send, cancel) are dropped.
            this._Screen.RemoveAll(r => r.DataGridView == null);
            if (this._Screen.Count == 0)
            {
                return;
            }

            // Wraps around: with 3 matches, Next selects the second and third, then _Index 3
            // resets to 0 and the first is selected again.
            if (this._Index >= this._Screen.Count)
            {
                this._Index = 0;
            }

            // Clears every selection first, so only the match stays selected, and a later single
            // send or cancel acts on that row alone.
            for (int i = 0; i < this.dgvWait.Rows.Count; i++)
            {
                this.dgvWait.Rows[i].Selected = false;
            }

            // Stored rows are used by their current Index.
            int index = this._Screen[this._Index].Index;
            this.dgvWait.Rows[index].Selected = true;
            // Scrolls the grid so the selected match is the top visible row.
            this.dgvWait.FirstDisplayedScrollingRowIndex = index;
            this._Index++;
        }
        private void timDefault_Tick(object sender, EventArgs e)
        {
            // Nothing is polled until a send has queued rows, and polling stops once the poll has
            // removed every finished row.
            if (this._sendList == null)
            {
                return;
            }

            if (this._sendList.Count <= 0)
            {
                return;
            }

            // One poll worker is created lazily and kept in the timer's Tag; RunBackgroundQuery
            // and RunWorkerCompleted use that Tag to recognise it.
            if (this.timDefault.Tag == null)
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                this.FormatRunObject(ref backgroundWorker, true, true);
                this.timDefault.Tag = backgroundWorker;
            }

            // A tick that comes while the previous poll is still running is skipped, so polls
            // never overlap.
            if (!(this.timDefault.Tag as BackgroundWorker).IsBusy)
            {
                (this.timDefault.Tag as BackgroundWorker).RunWorkerAsync(this.timDefault);
            }
        }
        /// <summary>
        /// Like the send handlers, this prompts, starts a worker keyed by the button and keeps the
        /// button in Tag for the completion handler.
        /// </summary>
        private void btnCancelSingle_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.SelectedRows == null)
            {
                return;
            }

            if (this.dgvWait.SelectedRows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FormatRunObject(ref backgroundWorker, true, true);
            backgroundWorker.RunWorkerAsync(this.btnCancelSingle);
            this.Tag = this.btnCancelSingle;
        }
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.Rows == null)
            {
                return;
            }

            if (this.dgvWait.Rows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FormatRunObject(ref backgroundWorker, true, true);
            backgroundWorker.RunWorkerAsync(this.btnCancelAll);
            this.Tag = this.btnCancelAll;
        }

        /// <summary>
        /// Marks each selected row AuditFailed through the cancel call; _sendList is left as it is,
        /// so rows already queued keep being polled.
        /// </summary>
        private void RunCancelSingleData(System.ComponentModel.DoWorkEventArgs e)
        {
            TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable rppList = new TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow dgvr in this.dgvWait.SelectedRows)
            {
                int screenID = Convert.ToInt32(dgvr.Cells["colScreenIDW"].Value);
                int sectionID = Convert.ToInt32(dgvr.Cells["colSectionIDW"].Value);
                int programID = Convert.ToInt32(dgvr.Cells["colProgramIDW"].Value);

                TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramRow rppr = rppList.NewR_ScreenProgramRow();
                rppr.ScreenID = screenID;
                rppr.SectionID = sectionID;
                rppr.ProgramID = programID;
                rppr.AuditState = (int)TORNEVIO.Model.Enum.AuditState.AuditFailed;
                rppList.AddR_ScreenProgramRow(rppr);
            }
            int? result = this._client.SendConfigSetCancelAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, rppList);
            if (result < 0 || result == null)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Same as RunCancelSingleData, but for every row in the wait grid.
        /// </summary>
        private void RunCancelAllData(System.ComponentModel.DoWorkEventArgs e)
        {
            TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable rppList = new TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow dgvr in this.dgvWait.Rows)
            {
                int screenID = Convert.ToInt32(dgvr.Cells["colScreenIDW"].Value);
                int sectionID = Convert.ToInt32(dgvr.Cells["colSectionIDW"].Value);
                int programID = Convert.ToInt32(dgvr.Cells["colProgramIDW"].Value);

                TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramRow rppr = rppList.NewR_ScreenProgramRow();
                rppr.ScreenID = screenID;
                rppr.SectionID = sectionID;
                rppr.ProgramID = programID;
                rppr.AuditState = (int)TORNEVIO.Model.Enum.AuditState.AuditFailed;
                rppList.AddR_ScreenProgramRow(rppr);
            }
            int? result = this._client.SendConfigSetCancelAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, rppList);
            if (result < 0 || result == null)
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Created in Load and shared by every worker, with the security header attached.
        /// </summary>
        private TORNEVIO.BllService.BllService _client;
        private TORNEVIO.BllService.SecuritySoapHeader _header;
        /// <summary>
        /// Rows sent but not yet finished. Send workers add to it, the poll replaces it and removes
        /// finished rows, and both do so only while holding _sendListLock.
        /// </summary>
        private TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable _sendList;
        /// <summary>
        /// Guards _sendList across the send workers and the poll worker.
        /// </summary>
        private readonly object _sendListLock = new object();
        /// <summary>
        /// Filled by the refresh worker and then read by index on the UI thread as each row's
        /// progress report arrives.
        /// </summary>
        private TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable _waitList;
        //全屏搜索
        private List<DataGridViewRow> _Screen;
        /// <summary>
        /// Position in _Screen of the next match to select; it stays past the end until Next wraps
        /// it to 0.
        /// </summary>
        private int _Index;
    }
}
