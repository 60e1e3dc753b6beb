/*
 * A modal dialog lets the user pick a program type from a two-entry drop-down and hands the chosen
 * integer back through TypeA. The constructor builds the controls, loads configuration through
 * FormatConfig and then wires the Load and Yes handlers. On Load the list is filled in the current
 * language. Clicking Yes copies the selected value into TypeA before the dialog closes with
 * DialogResult.Yes, so the caller reads TypeA after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using COM.Library;
using System.Drawing;
using TORNEVIO.Model;

namespace TORNEVIO.Control
{
    public class TypeADialog : COM.Control.Base
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ConstructMethod
        public TypeADialog()
        {
            // Controls must exist before RegionEvetn attaches handlers to btnYes, so this call
            // comes first.
            InitializeComponent();
            FormatVariable();
            RegionEvetn();
        }
        #endregion

        #region FormatVariable
        /// <summary>
        /// 格式化变量
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();
        }

        /// <summary>
        /// 格式化自定义控件
        /// </summary>
        /// <param name="title">标题</param>
        private void FormatControl(string title)
        {
            //设置语言
            new LangHelper().SetLanguage(this, AppLang, LangPath);

            lblTypeA.Text = "节目类型";
        }
        #endregion

        #region FormatEvent
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvetn()
        {
            Load += new EventHandler(TypeDialog_Load);

            btnYes.Click += new EventHandler(btnYes_Click);
        }
        #endregion

        #region PropertyVariable
        /// <summary>
        /// Holds 0 or 2 once Yes is clicked, and keeps its default of 0 until then.
        /// </summary>
        public int TypeA { get; set; }
        #endregion

        #region ControlEvent
        private void TypeDialog_Load(object sender, EventArgs e)
        {
            new LangHelper().SetLanguage(this, AppLang, LangPath);

            //节目类型
            List<EnumInfo> typeAList = new List<EnumInfo>();
            // Only the exact string EN selects English labels and any other language gets the
            // Chinese ones; the stored values 0 and 2 are the same in both.
            if (AppLang == "EN")
            {
                typeAList.Add(new EnumInfo(0, "normal"));
                typeAList.Add(new EnumInfo(2, "auto"));
            }
            else
            {
                typeAList.Add(new EnumInfo(0, "普通"));
                typeAList.Add(new EnumInfo(2, "自适应"));
            }

            // DisplayMember and ValueMember are set before DataSource so the binding shows
            // EnumInfo's Message and returns its Index. SelectedValue 0 then preselects the first
            // entry.
            cmbTypeA.DisplayMember = "Message";
            cmbTypeA.ValueMember = "Index";
            cmbTypeA.DataSource = typeAList;
            cmbTypeA.SelectedValue = 0;
        }
        private void btnYes_Click(object sender, EventArgs e)
        {
            // SelectedValue is the Index of the chosen EnumInfo; the combo is a DropDownList and
            // is preselected, so this gives 0 or 2.
            TypeA = Convert.ToInt32(cmbTypeA.SelectedValue);
        }
        #endregion

        #region Event

        /// <summary>
        /// 隐藏关闭按钮
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x112 with 0xF060 is the Win32 system close command. Swallowing it while ControlBox
            // is false leaves the Yes button, which is also the AcceptButton for Enter, as the way
            // to close the dialog.
            if (m.Msg == 0x112 && (int)m.WParam == 0xF060)
            {
                //接收到关闭消息，不用做事
                return;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYes = new System.Windows.Forms.Button();
            this.lblTypeA = new System.Windows.Forms.Label();
            this.cmbTypeA = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(94, 38);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // lblTypeA
            // 
            this.lblTypeA.AutoSize = true;
            this.lblTypeA.Location = new System.Drawing.Point(12, 15);
            this.lblTypeA.Name = "lblTypeA";
            this.lblTypeA.Size = new System.Drawing.Size(35, 12);
            this.lblTypeA.TabIndex = 0;
            this.lblTypeA.Text = "TypeA";
            // 
            // cmbTypeA
            // 
            this.cmbTypeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeA.FormattingEnabled = true;
            this.cmbTypeA.Location = new System.Drawing.Point(67, 12);
            this.cmbTypeA.Name = "cmbTypeA";
            this.cmbTypeA.Size = new System.Drawing.Size(121, 20);
            this.cmbTypeA.TabIndex = 3;
            // 
            // TypeADialog
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(200, 73);
            this.ControlBox = false;
            this.Controls.Add(this.cmbTypeA);
            this.Controls.Add(this.lblTypeA);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TypeADialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label lblTypeA;
        private System.Windows.Forms.ComboBox cmbTypeA;

        #endregion
    }
}
