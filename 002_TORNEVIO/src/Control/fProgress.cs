/*
 * Shows a small fixed dialog with two text labels and a progress bar, and lets a caller drive it
 * through properties that read and write the title, the label texts and the bar's range, value and
 * style. On Load the title and labels are reset to starting text. A specific window message caught
 * in WndProc raises CancelRun before the form handles that message as usual, so a subscriber can
 * stop its work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEVIO.Control
{
    public class fProgress : Form
    {
        /// <summary>
        /// Stays null here because InitializeComponent adds nothing to it, which is why Dispose
        /// checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar prbDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.prbDefault = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(36, 5);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCurrent.Size = new System.Drawing.Size(150, 12);
            this.lblCurrent.TabIndex = 6;
            this.lblCurrent.Text = "0/100";
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(7, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(23, 12);
            this.lblProgress.TabIndex = 5;
            this.lblProgress.Text = "10%";
            // 
            // prbDefault
            // 
            this.prbDefault.Location = new System.Drawing.Point(7, 20);
            this.prbDefault.Name = "prbDefault";
            this.prbDefault.Size = new System.Drawing.Size(179, 25);
            this.prbDefault.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbDefault.TabIndex = 4;
            // 
            // fProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(193, 51);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.prbDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fProgress";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Builds the controls first and then hooks Load, so the reset in FormatControl runs when
        /// the form first loads rather than at construction.
        /// </summary>
        public fProgress()
        {
            InitializeComponent();

            RegionEvent();
        }

        private void RegionEvent()
        {
            this.Load += new EventHandler(fProgress_Load);
        }

        private void fProgress_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        /// <summary>
        /// Replaces the designer texts ("fProgress", "10%", "0/100") with starting values; because
        /// it runs on Load, anything assigned through CurrentTitle, CurrentProgress or CurrentTotal
        /// before the form loads is overwritten.
        /// </summary>
        private void FormatControl()
        {
            this.Text = "Run ...";
            this.lblProgress.Text = "0%";
            this.lblCurrent.Text = "0/0";
        }

        public void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        #region Property
        public string CurrentTitle
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public string CurrentProgress
        {
            get
            {
                return this.lblProgress.Text;
            }
            set
            {
                this.lblProgress.Text = value;
            }
        }

        public string CurrentTotal
        {
            get
            {
                return this.lblCurrent.Text;
            }
            set
            {
                this.lblCurrent.Text = value;
            }
        }

        public int CurrentMax
        {
            get
            {
                return this.prbDefault.Maximum;
            }
            set
            {
                this.prbDefault.Maximum = value;
            }
        }

        public int CurrentMin
        {
            get
            {
                return this.prbDefault.Minimum;
            }
            set
            {
                this.prbDefault.Minimum = value;
            }
        }

        public int CurrentStep
        {
            get
            {
                return this.prbDefault.Step;
            }
            set
            {
                this.prbDefault.Step = value;
            }
        }

        /// <summary>
        /// ProgressBar rejects values outside CurrentMin..CurrentMax with an
        /// ArgumentOutOfRangeException, so set the range first; with Maximum 100, assigning 150
        /// throws.
        /// </summary>
        public int CurrentValue
        {
            get
            {
                return this.prbDefault.Value;
            }
            set
            {
                this.prbDefault.Value = value;
            }
        }

        /// <summary>
        /// The bar starts as Marquee, which animates without showing CurrentValue; switch to Blocks
        /// or Continuous to display a determinate value.
        /// </summary>
        public ProgressBarStyle CurrentStyle
        {
            get
            {
                return this.prbDefault.Style;
            }
            set
            {
                this.prbDefault.Style = value;
            }
        }

        public BackgroundWorker CurrentRunObject { get; set; }
        #endregion

        #region Event
        public delegate void CancelRunHandler();

        public event CancelRunHandler CancelRun;

        /// <summary>
        /// Invokes subscribers only when there are any, so a form with no handler attached goes on
        /// without error.
        /// </summary>
        private void CancelRunObject()
        {
            if (CancelRun != null)
            {
                CancelRun();
            }
        }
        #endregion

        #region Close Form

        /// <summary>
        /// When both the message number and WParam match, CancelRun fires first; base.WndProc is
        /// still called afterwards, so the message is then processed normally.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112 && (int)m.WParam == 0xF060)
            {
                CancelRunObject();
            }

            base.WndProc(ref m);
        }

        #endregion
    }
}
