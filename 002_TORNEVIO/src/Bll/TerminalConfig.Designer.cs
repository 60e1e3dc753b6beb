using COM.Control;
namespace TORNEVIO.Bll
{
    public partial class TerminalConfig
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalConfig));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitPanel1 = new System.Windows.Forms.SplitContainer();
            this.grpGroupList = new System.Windows.Forms.GroupBox();
            this.trvGroupTree = new System.Windows.Forms.TreeView();
            this.grpTerminalList = new System.Windows.Forms.GroupBox();
            this.dgvScreenList = new TORNEVIO.Common.DataGridViewEx();
            this.colIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolMainBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefAll = new System.Windows.Forms.ToolStripButton();
            this.btnSetSend = new System.Windows.Forms.ToolStripButton();
            this.btnSetOper = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUpdTerminal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGrid.SuspendLayout();
            this.SplitPanel1.Panel1.SuspendLayout();
            this.SplitPanel1.Panel2.SuspendLayout();
            this.SplitPanel1.SuspendLayout();
            this.grpGroupList.SuspendLayout();
            this.grpTerminalList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).BeginInit();
            this.toolMainBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "显示屏幕分组.bmp");
            this.imgList.Images.SetKeyName(1, "显示屏幕.bmp");
            // 
            // mnuGrid
            // 
            this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new System.Drawing.Size(125, 48);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(124, 22);
            this.itemAllCheck.Text = "AllCheck";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(124, 22);
            this.itemAllCancel.Text = "AllCancel";
            // 
            // SplitPanel1
            // 
            this.SplitPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitPanel1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitPanel1.Location = new System.Drawing.Point(0, 25);
            this.SplitPanel1.Name = "SplitPanel1";
            // 
            // SplitPanel1.Panel1
            // 
            this.SplitPanel1.Panel1.Controls.Add(this.grpGroupList);
            // 
            // SplitPanel1.Panel2
            // 
            this.SplitPanel1.Panel2.Controls.Add(this.grpTerminalList);
            this.SplitPanel1.Size = new System.Drawing.Size(464, 370);
            this.SplitPanel1.SplitterDistance = 175;
            this.SplitPanel1.TabIndex = 3;
            // 
            // grpGroupList
            // 
            this.grpGroupList.Controls.Add(this.trvGroupTree);
            this.grpGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupList.Location = new System.Drawing.Point(0, 0);
            this.grpGroupList.Name = "grpGroupList";
            this.grpGroupList.Size = new System.Drawing.Size(175, 370);
            this.grpGroupList.TabIndex = 0;
            this.grpGroupList.TabStop = false;
            this.grpGroupList.Text = "GroupList";
            // 
            // trvGroupTree
            // 
            this.trvGroupTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvGroupTree.ImageIndex = 0;
            this.trvGroupTree.ImageList = this.imgList;
            this.trvGroupTree.Location = new System.Drawing.Point(3, 17);
            this.trvGroupTree.Name = "trvGroupTree";
            this.trvGroupTree.SelectedImageIndex = 0;
            this.trvGroupTree.Size = new System.Drawing.Size(169, 350);
            this.trvGroupTree.TabIndex = 0;
            // 
            // grpTerminalList
            // 
            this.grpTerminalList.Controls.Add(this.dgvScreenList);
            this.grpTerminalList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTerminalList.Location = new System.Drawing.Point(0, 0);
            this.grpTerminalList.Name = "grpTerminalList";
            this.grpTerminalList.Size = new System.Drawing.Size(285, 370);
            this.grpTerminalList.TabIndex = 0;
            this.grpTerminalList.TabStop = false;
            this.grpTerminalList.Text = "SectionList";
            // 
            // dgvScreenList
            // 
            this.dgvScreenList.AllowUserToAddRows = false;
            this.dgvScreenList.AllowUserToDeleteRows = false;
            this.dgvScreenList.AllowUserToOrderColumns = true;
            this.dgvScreenList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScreenList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsCheck,
            this.colScreenName,
            this.colSendUser,
            this.colOperUser});
            this.dgvScreenList.ContextMenuStrip = this.mnuGrid;
            this.dgvScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScreenList.Location = new System.Drawing.Point(3, 17);
            this.dgvScreenList.MultiSelect = false;
            this.dgvScreenList.Name = "dgvScreenList";
            this.dgvScreenList.ReadOnly = true;
            this.dgvScreenList.RowHeadersVisible = false;
            this.dgvScreenList.RowTemplate.Height = 23;
            this.dgvScreenList.Size = new System.Drawing.Size(279, 350);
            this.dgvScreenList.TabIndex = 0;
            // 
            // colIsCheck
            // 
            this.colIsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsCheck.HeaderText = "";
            this.colIsCheck.Name = "colIsCheck";
            this.colIsCheck.ReadOnly = true;
            this.colIsCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIsCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsCheck.Width = 19;
            // 
            // colScreenName
            // 
            this.colScreenName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            this.colScreenName.Width = 90;
            // 
            // colSendUser
            // 
            this.colSendUser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSendUser.DataPropertyName = "SendUser";
            this.colSendUser.HeaderText = "SendUser";
            this.colSendUser.Name = "colSendUser";
            this.colSendUser.ReadOnly = true;
            this.colSendUser.Width = 78;
            // 
            // colOperUser
            // 
            this.colOperUser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOperUser.DataPropertyName = "OperUser";
            this.colOperUser.HeaderText = "OperUser";
            this.colOperUser.Name = "colOperUser";
            this.colOperUser.ReadOnly = true;
            this.colOperUser.Width = 78;
            // 
            // toolMainBar
            // 
            this.toolMainBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefAll,
            this.btnSetSend,
            this.btnSetOper,
            this.toolStripSeparator2,
            this.btnUpdTerminal,
            this.toolStripSeparator3});
            this.toolMainBar.Location = new System.Drawing.Point(0, 0);
            this.toolMainBar.Name = "toolMainBar";
            this.toolMainBar.Size = new System.Drawing.Size(464, 25);
            this.toolMainBar.TabIndex = 1;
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
            // btnSetSend
            // 
            this.btnSetSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSetSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSetSend.Image")));
            this.btnSetSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetSend.Name = "btnSetSend";
            this.btnSetSend.Size = new System.Drawing.Size(51, 22);
            this.btnSetSend.Text = "SetSend";
            // 
            // btnSetOper
            // 
            this.btnSetOper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSetOper.Image = ((System.Drawing.Image)(resources.GetObject("btnSetOper.Image")));
            this.btnSetOper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetOper.Name = "btnSetOper";
            this.btnSetOper.Size = new System.Drawing.Size(51, 22);
            this.btnSetOper.Text = "SetOper";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnUpdTerminal
            // 
            this.btnUpdTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdTerminal.Image")));
            this.btnUpdTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdTerminal.Name = "btnUpdTerminal";
            this.btnUpdTerminal.Size = new System.Drawing.Size(75, 22);
            this.btnUpdTerminal.Text = "UpdTerminal";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TerminalConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(464, 395);
            this.Controls.Add(this.SplitPanel1);
            this.Controls.Add(this.toolMainBar);
            this.Name = "TerminalConfig";
            this.mnuGrid.ResumeLayout(false);
            this.SplitPanel1.Panel1.ResumeLayout(false);
            this.SplitPanel1.Panel2.ResumeLayout(false);
            this.SplitPanel1.ResumeLayout(false);
            this.grpGroupList.ResumeLayout(false);
            this.grpTerminalList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).EndInit();
            this.toolMainBar.ResumeLayout(false);
            this.toolMainBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.ToolStrip toolMainBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefAll;
        private System.Windows.Forms.ToolStripButton btnSetSend;
        private System.Windows.Forms.ToolStripButton btnSetOper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnUpdTerminal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ContextMenuStrip mnuGrid;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel;
        private System.Windows.Forms.SplitContainer SplitPanel1;
        private System.Windows.Forms.GroupBox grpGroupList;
        private System.Windows.Forms.TreeView trvGroupTree;
        private System.Windows.Forms.GroupBox grpTerminalList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSendUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperUser;
        private TORNEVIO.Common.DataGridViewEx dgvScreenList;

    }
}
