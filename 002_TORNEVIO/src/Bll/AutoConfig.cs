/*
 * Edits a stored text rule through a web service: font, height threshold, colour, bold, italic and
 * underline flags, and two effect sets, one for heights at or below the threshold and one for
 * heights above it. The constructor builds the controls, creates the service client with a
 * security header and hooks events. The Load event fills the drop-down lists before LoadData reads
 * the rule table, so stored values can be selected in lists that are already populated. LoadData
 * and btnSave_Click share _dtView: the last row read is the row that is edited and sent back. A
 * failed service state shows a message and logs the user out.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
//--------------------------------------
namespace TORNEVIO.Bll
{
    /// <summary>
    /// FormatConfig and WinObject are inherited from the base type rather than declared here.
    /// </summary>
    public class AutoConfig : COM.Control.Child
    {
        #region Auto Create Design Code
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.CheckBox chkBold;
        private System.Windows.Forms.CheckBox chkItalic;
        private System.Windows.Forms.CheckBox chkLine;
        private System.Windows.Forms.GroupBox grpRuleA;
        private System.Windows.Forms.ComboBox cmbStepA;
        private System.Windows.Forms.ComboBox cmbSpeedA;
        private System.Windows.Forms.ComboBox cmbStyleA;
        private System.Windows.Forms.Label lblStepA;
        private System.Windows.Forms.Label lblSpeedA;
        private System.Windows.Forms.Label lblStyleA;
        private System.Windows.Forms.GroupBox grpRuleSetup;
        private System.Windows.Forms.Label lblColors;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.GroupBox grpRuleInfo;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpRuleB;
        private System.Windows.Forms.ComboBox cmbStepB;
        private System.Windows.Forms.ComboBox cmbSpeedB;
        private System.Windows.Forms.ComboBox cmbStyleB;
        private System.Windows.Forms.Label lblStepB;
        private System.Windows.Forms.Label lblSpeedB;
        private System.Windows.Forms.Label lblStyleB;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// numHeight is set between BeginInit and EndInit, so Minimum 16, Maximum 128 and Value 32
        /// are applied together. Its arrows step by 8, for example 32 to 40. Group A sits on the
        /// left and group B on the right, both inside grpRuleSetup.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeight = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.chkItalic = new System.Windows.Forms.CheckBox();
            this.chkLine = new System.Windows.Forms.CheckBox();
            this.grpRuleA = new System.Windows.Forms.GroupBox();
            this.cmbStepA = new System.Windows.Forms.ComboBox();
            this.cmbSpeedA = new System.Windows.Forms.ComboBox();
            this.cmbStyleA = new System.Windows.Forms.ComboBox();
            this.lblStepA = new System.Windows.Forms.Label();
            this.lblSpeedA = new System.Windows.Forms.Label();
            this.lblStyleA = new System.Windows.Forms.Label();
            this.grpRuleSetup = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpRuleB = new System.Windows.Forms.GroupBox();
            this.cmbStepB = new System.Windows.Forms.ComboBox();
            this.cmbSpeedB = new System.Windows.Forms.ComboBox();
            this.cmbStyleB = new System.Windows.Forms.ComboBox();
            this.lblStepB = new System.Windows.Forms.Label();
            this.lblSpeedB = new System.Windows.Forms.Label();
            this.lblStyleB = new System.Windows.Forms.Label();
            this.lblColors = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.grpRuleInfo = new System.Windows.Forms.GroupBox();
            this.txtInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.grpRuleA.SuspendLayout();
            this.grpRuleSetup.SuspendLayout();
            this.grpRuleB.SuspendLayout();
            this.grpRuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(76, 44);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(82, 24);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "Height";
            // 
            // numHeight
            // 
            this.numHeight.Increment = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numHeight.Location = new System.Drawing.Point(206, 40);
            this.numHeight.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.numHeight.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(214, 35);
            this.numHeight.TabIndex = 1;
            this.numHeight.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(206, 94);
            this.cmbFont.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(210, 32);
            this.cmbFont.TabIndex = 2;
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(206, 146);
            this.cmbColor.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(210, 32);
            this.cmbColor.TabIndex = 3;
            // 
            // chkBold
            // 
            this.chkBold.AutoSize = true;
            this.chkBold.Location = new System.Drawing.Point(520, 44);
            this.chkBold.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(84, 28);
            this.chkBold.TabIndex = 4;
            this.chkBold.Text = "Bold";
            this.chkBold.UseVisualStyleBackColor = true;
            // 
            // chkItalic
            // 
            this.chkItalic.AutoSize = true;
            this.chkItalic.Location = new System.Drawing.Point(520, 100);
            this.chkItalic.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new System.Drawing.Size(108, 28);
            this.chkItalic.TabIndex = 5;
            this.chkItalic.Text = "Italic";
            this.chkItalic.UseVisualStyleBackColor = true;
            // 
            // chkLine
            // 
            this.chkLine.AutoSize = true;
            this.chkLine.Location = new System.Drawing.Point(520, 152);
            this.chkLine.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkLine.Name = "chkLine";
            this.chkLine.Size = new System.Drawing.Size(84, 28);
            this.chkLine.TabIndex = 6;
            this.chkLine.Text = "Line";
            this.chkLine.UseVisualStyleBackColor = true;
            // 
            // grpRuleA
            // 
            this.grpRuleA.Controls.Add(this.cmbStepA);
            this.grpRuleA.Controls.Add(this.cmbSpeedA);
            this.grpRuleA.Controls.Add(this.cmbStyleA);
            this.grpRuleA.Controls.Add(this.lblStepA);
            this.grpRuleA.Controls.Add(this.lblSpeedA);
            this.grpRuleA.Controls.Add(this.lblStyleA);
            this.grpRuleA.Location = new System.Drawing.Point(32, 198);
            this.grpRuleA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleA.Name = "grpRuleA";
            this.grpRuleA.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleA.Size = new System.Drawing.Size(432, 214);
            this.grpRuleA.TabIndex = 7;
            this.grpRuleA.TabStop = false;
            this.grpRuleA.Text = "RuleA";
            // 
            // cmbStepA
            // 
            this.cmbStepA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStepA.FormattingEnabled = true;
            this.cmbStepA.Location = new System.Drawing.Point(170, 144);
            this.cmbStepA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbStepA.Name = "cmbStepA";
            this.cmbStepA.Size = new System.Drawing.Size(210, 32);
            this.cmbStepA.TabIndex = 6;
            // 
            // cmbSpeedA
            // 
            this.cmbSpeedA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeedA.FormattingEnabled = true;
            this.cmbSpeedA.Location = new System.Drawing.Point(170, 92);
            this.cmbSpeedA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbSpeedA.Name = "cmbSpeedA";
            this.cmbSpeedA.Size = new System.Drawing.Size(210, 32);
            this.cmbSpeedA.TabIndex = 5;
            // 
            // cmbStyleA
            // 
            this.cmbStyleA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyleA.FormattingEnabled = true;
            this.cmbStyleA.Location = new System.Drawing.Point(170, 40);
            this.cmbStyleA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbStyleA.Name = "cmbStyleA";
            this.cmbStyleA.Size = new System.Drawing.Size(210, 32);
            this.cmbStyleA.TabIndex = 4;
            // 
            // lblStepA
            // 
            this.lblStepA.AutoSize = true;
            this.lblStepA.Location = new System.Drawing.Point(40, 150);
            this.lblStepA.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStepA.Name = "lblStepA";
            this.lblStepA.Size = new System.Drawing.Size(70, 24);
            this.lblStepA.TabIndex = 3;
            this.lblStepA.Text = "StepA";
            // 
            // lblSpeedA
            // 
            this.lblSpeedA.AutoSize = true;
            this.lblSpeedA.Location = new System.Drawing.Point(40, 98);
            this.lblSpeedA.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSpeedA.Name = "lblSpeedA";
            this.lblSpeedA.Size = new System.Drawing.Size(82, 24);
            this.lblSpeedA.TabIndex = 2;
            this.lblSpeedA.Text = "SpeedA";
            // 
            // lblStyleA
            // 
            this.lblStyleA.AutoSize = true;
            this.lblStyleA.Location = new System.Drawing.Point(40, 46);
            this.lblStyleA.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStyleA.Name = "lblStyleA";
            this.lblStyleA.Size = new System.Drawing.Size(82, 24);
            this.lblStyleA.TabIndex = 1;
            this.lblStyleA.Text = "StyleA";
            // 
            // grpRuleSetup
            // 
            this.grpRuleSetup.Controls.Add(this.btnSave);
            this.grpRuleSetup.Controls.Add(this.grpRuleB);
            this.grpRuleSetup.Controls.Add(this.lblColors);
            this.grpRuleSetup.Controls.Add(this.grpRuleA);
            this.grpRuleSetup.Controls.Add(this.chkLine);
            this.grpRuleSetup.Controls.Add(this.lblFont);
            this.grpRuleSetup.Controls.Add(this.chkItalic);
            this.grpRuleSetup.Controls.Add(this.lblHeight);
            this.grpRuleSetup.Controls.Add(this.numHeight);
            this.grpRuleSetup.Controls.Add(this.chkBold);
            this.grpRuleSetup.Controls.Add(this.cmbFont);
            this.grpRuleSetup.Controls.Add(this.cmbColor);
            this.grpRuleSetup.Location = new System.Drawing.Point(24, 24);
            this.grpRuleSetup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleSetup.Name = "grpRuleSetup";
            this.grpRuleSetup.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleSetup.Size = new System.Drawing.Size(944, 438);
            this.grpRuleSetup.TabIndex = 9;
            this.grpRuleSetup.TabStop = false;
            this.grpRuleSetup.Text = "RuleSetup";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(718, 62);
            this.btnSave.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(142, 100);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // grpRuleB
            // 
            this.grpRuleB.Controls.Add(this.cmbStepB);
            this.grpRuleB.Controls.Add(this.cmbSpeedB);
            this.grpRuleB.Controls.Add(this.cmbStyleB);
            this.grpRuleB.Controls.Add(this.lblStepB);
            this.grpRuleB.Controls.Add(this.lblSpeedB);
            this.grpRuleB.Controls.Add(this.lblStyleB);
            this.grpRuleB.Location = new System.Drawing.Point(476, 194);
            this.grpRuleB.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleB.Name = "grpRuleB";
            this.grpRuleB.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleB.Size = new System.Drawing.Size(432, 214);
            this.grpRuleB.TabIndex = 8;
            this.grpRuleB.TabStop = false;
            this.grpRuleB.Text = "RuleB";
            // 
            // cmbStepB
            // 
            this.cmbStepB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStepB.FormattingEnabled = true;
            this.cmbStepB.Location = new System.Drawing.Point(170, 144);
            this.cmbStepB.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbStepB.Name = "cmbStepB";
            this.cmbStepB.Size = new System.Drawing.Size(210, 32);
            this.cmbStepB.TabIndex = 6;
            // 
            // cmbSpeedB
            // 
            this.cmbSpeedB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeedB.FormattingEnabled = true;
            this.cmbSpeedB.Location = new System.Drawing.Point(170, 92);
            this.cmbSpeedB.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbSpeedB.Name = "cmbSpeedB";
            this.cmbSpeedB.Size = new System.Drawing.Size(210, 32);
            this.cmbSpeedB.TabIndex = 5;
            // 
            // cmbStyleB
            // 
            this.cmbStyleB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyleB.FormattingEnabled = true;
            this.cmbStyleB.Location = new System.Drawing.Point(170, 40);
            this.cmbStyleB.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cmbStyleB.Name = "cmbStyleB";
            this.cmbStyleB.Size = new System.Drawing.Size(210, 32);
            this.cmbStyleB.TabIndex = 4;
            // 
            // lblStepB
            // 
            this.lblStepB.AutoSize = true;
            this.lblStepB.Location = new System.Drawing.Point(40, 150);
            this.lblStepB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStepB.Name = "lblStepB";
            this.lblStepB.Size = new System.Drawing.Size(70, 24);
            this.lblStepB.TabIndex = 3;
            this.lblStepB.Text = "StepB";
            // 
            // lblSpeedB
            // 
            this.lblSpeedB.AutoSize = true;
            this.lblSpeedB.Location = new System.Drawing.Point(40, 98);
            this.lblSpeedB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSpeedB.Name = "lblSpeedB";
            this.lblSpeedB.Size = new System.Drawing.Size(82, 24);
            this.lblSpeedB.TabIndex = 2;
            this.lblSpeedB.Text = "SpeedB";
            // 
            // lblStyleB
            // 
            this.lblStyleB.AutoSize = true;
            this.lblStyleB.Location = new System.Drawing.Point(40, 46);
            this.lblStyleB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStyleB.Name = "lblStyleB";
            this.lblStyleB.Size = new System.Drawing.Size(82, 24);
            this.lblStyleB.TabIndex = 1;
            this.lblStyleB.Text = "StyleB";
            // 
            // lblColors
            // 
            this.lblColors.AutoSize = true;
            this.lblColors.Location = new System.Drawing.Point(76, 152);
            this.lblColors.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblColors.Name = "lblColors";
            this.lblColors.Size = new System.Drawing.Size(70, 24);
            this.lblColors.TabIndex = 10;
            this.lblColors.Text = "Color";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(76, 100);
            this.lblFont.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(58, 24);
            this.lblFont.TabIndex = 9;
            this.lblFont.Text = "Font";
            // 
            // grpRuleInfo
            // 
            this.grpRuleInfo.Controls.Add(this.txtInfo);
            this.grpRuleInfo.Location = new System.Drawing.Point(24, 474);
            this.grpRuleInfo.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleInfo.Name = "grpRuleInfo";
            this.grpRuleInfo.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpRuleInfo.Size = new System.Drawing.Size(944, 212);
            this.grpRuleInfo.TabIndex = 10;
            this.grpRuleInfo.TabStop = false;
            this.grpRuleInfo.Text = "RuleInfo";
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(32, 40);
            this.txtInfo.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(872, 156);
            this.txtInfo.TabIndex = 0;
            this.txtInfo.Text = "1.自适应文字可以设置字体,字体属性,颜色,大小不用设置,会根据屏幕高度变化.\r\n2.自适应文字的特技方式会有所限制,特技方式为所有控制卡都支持的特技方式.\r\n3.自适应的高度如果小于等于" +
                "指定值就按照单行显示,其它为两行显示.\r\n4.自适应的速度都是按照等级来区分的,不同的屏幕大小实际的速度值也不同.";
            // 
            // AutoConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(1392, 1070);
            this.Controls.Add(this.grpRuleInfo);
            this.Controls.Add(this.grpRuleSetup);
            this.Margin = new System.Windows.Forms.Padding(24, 24, 24, 24);
            this.Name = "AutoConfig";
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.grpRuleA.ResumeLayout(false);
            this.grpRuleA.PerformLayout();
            this.grpRuleSetup.ResumeLayout(false);
            this.grpRuleSetup.PerformLayout();
            this.grpRuleB.ResumeLayout(false);
            this.grpRuleB.PerformLayout();
            this.grpRuleInfo.ResumeLayout(false);
            this.grpRuleInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        //-------------------------------------------------
        private TORNEVIO.BllService.BllService _client;
        /// <summary>
        /// Carries the shared security code and is attached to _client, so every service call sends
        /// it.
        /// </summary>
        private TORNEVIO.BllService.SecuritySoapHeader _header;
        /// <summary>
        /// Rule table shared by LoadData and btnSave_Click. It is passed by ref, so each service
        /// call may replace it, and only its last row is read or edited.
        /// </summary>
        private TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable _dtView;
        //-------------------------------------------------
        public AutoConfig()
        {
            // Must run first, because FormatVariable and RegionEvent use the controls it creates.
            this.InitializeComponent();
            //------------------------------
            this.FormatVariable();
            // Events are hooked before Load fires, so numHeight_ValueChanged already runs when
            // LoadData sets the height.
            this.RegionEvent();
        }
        //-------------------------------------------------
        /// <summary>初始化变量</summary>
        private void FormatVariable()
        {
            // Runs before the client exists.
            this.FormatConfig();
            //------------------------------
            _header = new TORNEVIO.BllService.SecuritySoapHeader();
            _header.SecurityCode = COM.Control.Base.SecurityCode;
            //------------------------------
            _client = new TORNEVIO.BllService.BllService();
            // The client is created once and reused for both the read call and the save call.
            _client.SecuritySoapHeaderValue = _header;
        }
        /// <summary>初始化事件</summary>
        private void RegionEvent()
        {
            // Lists are filled and data is read on Load rather than in the constructor.
            this.Load += new EventHandler(this.Control_Load);
            //------------------------------
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.numHeight.ValueChanged += new EventHandler(this.numHeight_ValueChanged);
        }
        //-------------------------------------------------
        /// <summary>语言格式化</summary>
        private void FormatControl()
        {
            COM.Library.LangHelper bll = new COM.Library.LangHelper();
            // Applies language settings to the control texts. The list entries built below are
            // fixed strings added afterwards, so they are not passed through it.
            bll.SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            //------------------------------
            List<Model.EnumInfo> lstColor = new List<Model.EnumInfo>();
            // Indices 0, 1 and 2 are what rule_color stores. With DataSource binding,
            // SelectedValue returns the Index of the chosen EnumInfo, not its text.
            lstColor.Add(new Model.EnumInfo(0, "红"));
            lstColor.Add(new Model.EnumInfo(1, "绿"));
            lstColor.Add(new Model.EnumInfo(2, "黄"));
            this.cmbColor.DisplayMember = "Message";
            this.cmbColor.ValueMember = "Index";
            this.cmbColor.DataSource = lstColor;
            this.cmbColor.SelectedIndex = 0;
            //------------------------------
            List<Model.EnumInfo> lst = new List<Model.EnumInfo>();
            // Style list of 35 entries with Index 0 to 34. The Index, not the text, is stored in
            // rule_style1, and style A defaults to Index 4.
            lst.Add(new Model.EnumInfo(0, "随机显示"));
            lst.Add(new Model.EnumInfo(1, "静态"));
            lst.Add(new Model.EnumInfo(2, "快速打出"));
            lst.Add(new Model.EnumInfo(3, "向左移动"));
            lst.Add(new Model.EnumInfo(4, "向左连移"));
            lst.Add(new Model.EnumInfo(5, "向上移动"));
            lst.Add(new Model.EnumInfo(6, "向上连移"));
            lst.Add(new Model.EnumInfo(7, "闪烁"));
            lst.Add(new Model.EnumInfo(8, "飘雪"));
            lst.Add(new Model.EnumInfo(9, "冒泡"));
            lst.Add(new Model.EnumInfo(10, "中间移出"));
            lst.Add(new Model.EnumInfo(11, "左右移入"));
            lst.Add(new Model.EnumInfo(12, "左右交叉移入"));
            lst.Add(new Model.EnumInfo(13, "上下交叉移入"));
            lst.Add(new Model.EnumInfo(14, "画卷闭合"));
            lst.Add(new Model.EnumInfo(15, "画卷打开"));
            lst.Add(new Model.EnumInfo(16, "向左拉伸"));
            lst.Add(new Model.EnumInfo(17, "向右拉伸"));
            lst.Add(new Model.EnumInfo(18, "向上拉伸"));
            lst.Add(new Model.EnumInfo(19, "向下拉伸"));
            lst.Add(new Model.EnumInfo(20, "向左镭射"));
            lst.Add(new Model.EnumInfo(21, "向右镭射"));
            lst.Add(new Model.EnumInfo(22, "向上镭射"));
            lst.Add(new Model.EnumInfo(23, "向下镭射"));
            lst.Add(new Model.EnumInfo(24, "左右交叉拉幕"));
            lst.Add(new Model.EnumInfo(25, "上下交叉拉幕"));
            lst.Add(new Model.EnumInfo(26, "分散左拉"));
            lst.Add(new Model.EnumInfo(27, "左右闭合"));
            lst.Add(new Model.EnumInfo(28, "左右对开"));
            lst.Add(new Model.EnumInfo(29, "上下闭合"));
            lst.Add(new Model.EnumInfo(30, "上下对开"));
            lst.Add(new Model.EnumInfo(31, "向右连移"));
            lst.Add(new Model.EnumInfo(32, "向右连移"));
            lst.Add(new Model.EnumInfo(33, "向下移动"));
            lst.Add(new Model.EnumInfo(34, "向下连移"));
            this.cmbStyleA.DisplayMember = "Message";
            this.cmbStyleA.ValueMember = "Index";
            this.cmbStyleA.DataSource = lst;
            this.cmbStyleA.SelectedValue = 4;
            //------------------------------
            List<Model.EnumInfo> lst1 = new List<Model.EnumInfo>();
            // A separate list instance keeps the two combos from sharing one binding position, so
            // A and B can hold different selections. B defaults to Index 0.
            lst1.Add(new Model.EnumInfo(0, "随机显示"));
            lst1.Add(new Model.EnumInfo(1, "静态"));
            lst1.Add(new Model.EnumInfo(2, "快速打出"));
            lst1.Add(new Model.EnumInfo(3, "向左移动"));
            lst1.Add(new Model.EnumInfo(4, "向左连移"));
            lst1.Add(new Model.EnumInfo(5, "向上移动"));
            lst1.Add(new Model.EnumInfo(6, "向上连移"));
            lst1.Add(new Model.EnumInfo(7, "闪烁"));
            lst1.Add(new Model.EnumInfo(8, "飘雪"));
            lst1.Add(new Model.EnumInfo(9, "冒泡"));
            lst1.Add(new Model.EnumInfo(10, "中间移出"));
            lst1.Add(new Model.EnumInfo(11, "左右移入"));
            lst1.Add(new Model.EnumInfo(12, "左右交叉移入"));
            lst1.Add(new Model.EnumInfo(13, "上下交叉移入"));
            lst1.Add(new Model.EnumInfo(14, "画卷闭合"));
            lst1.Add(new Model.EnumInfo(15, "画卷打开"));
            lst1.Add(new Model.EnumInfo(16, "向左拉伸"));
            lst1.Add(new Model.EnumInfo(17, "向右拉伸"));
            lst1.Add(new Model.EnumInfo(18, "向上拉伸"));
            lst1.Add(new Model.EnumInfo(19, "向下拉伸"));
            lst1.Add(new Model.EnumInfo(20, "向左镭射"));
            lst1.Add(new Model.EnumInfo(21, "向右镭射"));
            lst1.Add(new Model.EnumInfo(22, "向上镭射"));
            lst1.Add(new Model.EnumInfo(23, "向下镭射"));
            lst1.Add(new Model.EnumInfo(24, "左右交叉拉幕"));
            lst1.Add(new Model.EnumInfo(25, "上下交叉拉幕"));
            lst1.Add(new Model.EnumInfo(26, "分散左拉"));
            lst1.Add(new Model.EnumInfo(27, "左右闭合"));
            lst1.Add(new Model.EnumInfo(28, "左右对开"));
            lst1.Add(new Model.EnumInfo(29, "上下闭合"));
            lst1.Add(new Model.EnumInfo(30, "上下对开"));
            lst1.Add(new Model.EnumInfo(31, "向右连移"));
            lst1.Add(new Model.EnumInfo(32, "向右连移"));
            lst1.Add(new Model.EnumInfo(33, "向下移动"));
            lst1.Add(new Model.EnumInfo(34, "向下连移"));
            this.cmbStyleB.DisplayMember = "Message";
            this.cmbStyleB.ValueMember = "Index";
            this.cmbStyleB.DataSource = lst1;
            this.cmbStyleB.SelectedValue = 0;
            //------------------------------
            List<Model.EnumInfo> lst2 = new List<Model.EnumInfo>();
            // Speed shows 1 to 16 but stores 0 to 15. For i = 8 it adds Index 7 shown as "8", so
            // the default SelectedValue 7 displays 8.
            for (int i = 1; i <= 16; i++)
            {
                lst2.Add(new Model.EnumInfo(i - 1, i.ToString()));
            }
            this.cmbSpeedA.DisplayMember = "Message";
            this.cmbSpeedA.ValueMember = "Index";
            this.cmbSpeedA.DataSource = lst2;
            this.cmbSpeedA.SelectedValue = 7;
            //------------------------------
            List<Model.EnumInfo> lst3 = new List<Model.EnumInfo>();
            // Needs its own list for the same reason as lst1. B also defaults to Index 7, shown as
            // 8.
            for (int i = 1; i <= 16; i++)
            {
                lst3.Add(new Model.EnumInfo(i - 1, i.ToString()));
            }
            this.cmbSpeedB.DisplayMember = "Message";
            this.cmbSpeedB.ValueMember = "Index";
            this.cmbSpeedB.DataSource = lst3;
            this.cmbSpeedB.SelectedValue = 7;
            //------------------------------
            List<Model.EnumInfo> lst4 = new List<Model.EnumInfo>();
            // Step entries store the same number they show, 0 to 255. A defaults to 0.
            for (int i = 0; i <= 255; i++)
            {
                lst4.Add(new Model.EnumInfo(i, i.ToString()));
            }
            this.cmbStepA.DisplayMember = "Message";
            this.cmbStepA.ValueMember = "Index";
            this.cmbStepA.DataSource = lst4;
            this.cmbStepA.SelectedValue = 0;
            //------------------------------
            List<Model.EnumInfo> lst5 = new List<Model.EnumInfo>();
            for (int i = 0; i <= 255; i++)
            {
                lst5.Add(new Model.EnumInfo(i, i.ToString()));
            }
            this.cmbStepB.DisplayMember = "Message";
            this.cmbStepB.ValueMember = "Index";
            this.cmbStepB.DataSource = lst5;
            // B defaults to 10, unlike A.
            this.cmbStepB.SelectedValue = 10;
            //------------------------------
            //字体
            InstalledFontCollection col = new InstalledFontCollection();
            // The font combo is not data-bound: Items holds installed family names, and rule_font
            // stores the chosen name as plain text.
            this.cmbFont.Items.Clear();
            foreach (FontFamily fam in col.Families)
            {
                this.cmbFont.Items.Add(fam.Name);
            }
            // With DropDownList style, setting Text selects the matching item. The fixed name is
            // preferred when it is installed; otherwise the first family is used.
            if (this.cmbFont.Items.Contains("宋体"))
            {
                this.cmbFont.Text = "宋体";
            }
            else
            {
                this.cmbFont.SelectedIndex = 0;
            }
        }
        //-------------------------------------------------
        /// <summary>窗体载入</summary>
        private void Control_Load(object sender, EventArgs e)
        {
            // Lists must be filled before LoadData, because it selects stored values by matching
            // them against list entries.
            this.FormatControl();
            //------------------------------
            this.LoadData();
        }
        //-------------------------------------------------
        private void ExeStateError(int? state)
        {
            // A null state compares false here, and so does zero, so both take the else branch.
            // Only a negative state shows the first message, and either way the user is logged
            // out.
            if (state < 0)
            {
                COM.Control.Message frm = new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty);
                frm.ShowDialog(this);
                //------------------------------
                base.WinObject.CallLogout();
            }
            else
            {
                COM.Control.Message frm = new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty);
                frm.ShowDialog(this);
                //------------------------------
                base.WinObject.CallLogout();
            }
        }
        /// <summary>
        /// On a state above zero with at least one row, the last row fills every control. An empty
        /// table leaves the defaults that FormatControl set.
        /// </summary>
        private void LoadData()
        {
            // The table is created only on the first load, and later calls reuse it.
            if (_dtView == null)
            {
                _dtView = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable();
            }
            int? state = _client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtView);
            // A null state or one at or below zero goes to ExeStateError.
            if (state > 0)
            {
                if (_dtView.Rows.Count > 0)
                {
                    TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow row0 = _dtView.Rows[_dtView.Rows.Count - 1] as TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow;
                    // A null font falls back to the fixed name. If that name is not installed, the
                    // current selection is kept.
                    if (row0.Isrule_fontNull())
                    {
                        if (this.cmbFont.Items.Contains("宋体"))
                        {
                            this.cmbFont.Text = "宋体";
                        }
                    }
                    else
                    {
                        // A stored font that is not installed on this machine falls back to the
                        // fixed name, then to the first family.
                        if (this.cmbFont.Items.Contains(row0.rule_font))
                        {
                            this.cmbFont.Text = row0.rule_font;
                        }
                        else
                        {
                            if (this.cmbFont.Items.Contains("宋体"))
                            {
                                this.cmbFont.Text = "宋体";
                            }
                            else
                            {
                                this.cmbFont.SelectedIndex = 0;
                            }
                        }
                    }
                    // NumericUpDown throws for values outside 16 to 128, so the stored height must
                    // lie in that range. A value such as 20 is accepted even though the arrows
                    // step by 8.
                    this.numHeight.Value = Convert.ToDecimal(row0.rule_height);
                    // Flags are stored as integers: any nonzero value becomes checked and 0
                    // becomes unchecked. btnSave_Click writes them back as 1 or 0.
                    this.chkBold.Checked = Convert.ToBoolean(row0.rule_fontbold);
                    this.chkItalic.Checked = Convert.ToBoolean(row0.rule_fontitalic);
                    this.chkLine.Checked = Convert.ToBoolean(row0.rule_fontunderline);
                    this.cmbColor.SelectedValue = row0.rule_color;
                    this.cmbStyleA.SelectedValue = row0.rule_style1;
                    // Speeds are matched by Index, so a stored 7 selects the entry shown as 8.
                    this.cmbSpeedA.SelectedValue = row0.rule_speed1;
                    this.cmbStepA.SelectedValue = row0.rule_stay1;
                    this.cmbStyleB.SelectedValue = row0.rule_style2;
                    this.cmbSpeedB.SelectedValue = row0.rule_speed2;
                    this.cmbStepB.SelectedValue = row0.rule_stay2;
                    // Titles are set here explicitly because ValueChanged fires only when the
                    // height actually changes, so a stored 32 equal to the default would leave
                    // them untouched. Group A covers heights up to and including the threshold,
                    // and group B covers heights above it.
                    this.grpRuleA.Text = string.Format("{0}{1}", "高度<=", this.numHeight.Value);
                    this.grpRuleB.Text = string.Format("{0}{1}", "高度>", this.numHeight.Value);
                }
            }
            else
            {
                ExeStateError(state);
            }
        }
        //-------------------------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is changed or sent unless the user answers Yes.
            COM.Control.Dialog frm = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (frm.ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            // Edits the last row filled by LoadData, or a new row when the table is empty. The whole
            // table, with this edited last row, is sent back by ref.
            TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow row0 = _dtView.Rows.Count > 0 ? _dtView.Rows[_dtView.Rows.Count - 1] as TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow : _dtView.NewRow() as TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow;
            // DecimalPlaces is left at zero, so the value is a whole number and converts without
            // loss.
            row0.rule_height = Convert.ToInt32(this.numHeight.Value);
            // The read-only info text is stored with the rule as its mark.
            row0.rule_mark = this.txtInfo.Text;
            row0.rule_font = this.cmbFont.Text;
            // true becomes 1 and false becomes 0, matching what LoadData reads back.
            row0.rule_fontbold = Convert.ToInt32(this.chkBold.Checked);
            row0.rule_fontitalic = Convert.ToInt32(this.chkItalic.Checked);
            row0.rule_fontunderline = Convert.ToInt32(this.chkLine.Checked);
            // SelectedValue is the bound Index and is unboxed here as int.
            row0.rule_color = (int)this.cmbColor.SelectedValue;
            row0.rule_style1 = (int)this.cmbStyleA.SelectedValue;
            row0.rule_speed1 = (int)this.cmbSpeedA.SelectedValue;
            row0.rule_stay1 = (int)this.cmbStepA.SelectedValue;
            row0.rule_style2 = (int)this.cmbStyleB.SelectedValue;
            row0.rule_speed2 = (int)this.cmbSpeedB.SelectedValue;
            row0.rule_stay2 = (int)this.cmbStepB.SelectedValue;
            // A row from NewRow stays detached until it is added. Without this step, a first save
            // would send an empty table.
            if (row0.RowState == System.Data.DataRowState.Detached)
            {
                _dtView.Rows.Add(row0);
            }
            // Only a state above zero counts as success; zero, a negative value and null are reported.
            int? state = _client.AutoConfigSetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtView);
            if (!(state > 0))
            {
                ExeStateError(state);
            }
        }
        /// <summary>
        /// Keeps both group titles in step with the threshold as the user edits it. For example, 48
        /// gives titles ending in "&lt;=48" and "&gt;48".
        /// </summary>
        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            this.grpRuleA.Text = string.Format("{0}{1}","高度<=",this.numHeight.Value);
            this.grpRuleB.Text = string.Format("{0}{1}", "高度>", this.numHeight.Value);
        }
    }
}
