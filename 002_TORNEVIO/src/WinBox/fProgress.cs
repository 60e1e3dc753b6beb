/*
 * Shows a small marquee progress window while a BackgroundWorker runs: the constructor starts the
 * worker, the window closes itself when the worker completes, and closing it early asks a busy
 * worker to cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEVIO.WinBox
{
    public class fProgress : Form
    {
        private IContainer components;
        private ProgressBar prsDefault;

        public fProgress(BackgroundWorker bwk)
        {
            InitializeComponent();
            if (bwk != null)
            {
                FormClosing += (t, r) =>
                {
                    if (bwk.IsBusy == true)
                        bwk.CancelAsync();
                };
                // Set before starting, since CancelAsync throws unless cancellation is supported.
                bwk.WorkerSupportsCancellation = true;
                bwk.RunWorkerCompleted += (t, r) =>
                {
                    this.Close();
                };
                bwk.RunWorkerAsync();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.prsDefault = new ProgressBar();
            this.SuspendLayout();
            // 
            // prsDefault
            // 
            this.prsDefault.Dock = DockStyle.Fill;
            this.prsDefault.Location = new Point(0, 0);
            this.prsDefault.Maximum = 9;
            this.prsDefault.Name = "prsDefault";
            this.prsDefault.Size = new Size(107, 21);
            this.prsDefault.Step = 1;
            this.prsDefault.Style = ProgressBarStyle.Marquee;
            this.prsDefault.TabIndex = 0;
            this.prsDefault.Value = 1;
            // 
            // fProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(107, 21);
            this.ControlBox = false;
            this.Controls.Add(this.prsDefault);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "run ...";
            this.ResumeLayout(false);
        }
    }
}
