/*
 * Shows a caption and a progress bar that worker threads drive through the progress calls, each
 * one marshalled onto the window's thread. End sets a flag before it asks to close, so an End that
 * arrives before the window is shown still closes it once Shown fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace vSoftware
{
    public class ProgressWindow : Form, IProgressCallback
    {
        /// <summary>
        /// Volatile because End may write it on a different thread from the one where the Shown
        /// handler reads it.
        /// </summary>
        private volatile bool ended = false;

        public ProgressWindow()
        {
            InitializeComponent();
            CreateHandle();
        }

        public void Begin(int minimum, int maximum)
        {
            RunOnWindow(delegate
            {
                progressBar1.Minimum = minimum;
                // Raising the maximum to the minimum keeps the range valid when a caller passes
                // them reversed, e.g. Begin(5, 2) gives the range 5..5.
                progressBar1.Maximum = Math.Max(minimum, maximum);
                progressBar1.Value = minimum;
            });
        }

        public void SetText(string text)
        {
            RunOnWindow(delegate
            {
                label1.Text = text;
            });
        }

        public void StepTo(int val)
        {
            RunOnWindow(delegate
            {
                // Clamped because ProgressBar throws on a value outside its range; with range
                // 0..10, StepTo(12) shows 10 and StepTo(-3) shows 0.
                progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(val, progressBar1.Maximum));
            });
        }

        public void End()
        {
            ended = true;
            RunOnWindow(delegate
            {
                if (Visible)
                {
                    Close();
                }
            });
        }

        // The handle is made with the window, so calls from a worker thread always go through the window's thread.
        private void RunOnWindow(MethodInvoker action)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(action);
                }
                else
                {
                    action();
                }
            }
            catch
            {
            }
        }

        private void ProgressWindow_Shown(object sender, EventArgs e)
        {
            if (ended)
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            base.SuspendLayout();
            this.label1.AutoEllipsis = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(420, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please wait...";
            this.progressBar1.Location = new Point(12, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(420, 20);
            this.progressBar1.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(444, 90);
            base.ControlBox = false;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.progressBar1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "ProgressWindow";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Please wait";
            base.Shown += new EventHandler(this.ProgressWindow_Shown);
            base.ResumeLayout(false);
        }

        private Label label1;

        private ProgressBar progressBar1;
    }
}
