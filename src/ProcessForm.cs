/*
 * Shows a BackgroundWorker's progress. The constructor hooks the worker's events, each
 * ProgressChanged moves the bar and label, and completion closes the form. Closing unhooks both
 * handlers so a reused worker no longer reaches it. The form must be built before the worker runs,
 * or an early completion is missed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// 显示后台任务进度，任务结束后自动关闭
    /// </summary>
    public class ProcessForm : Form
    {
        BackgroundWorker worker;
        ProgressBar bar = new ProgressBar { Dock = DockStyle.Top };
        Label lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public ProcessForm(BackgroundWorker worker)
        {
            this.worker = worker;
            Text = "Progress";
            ClientSize = new Size(360, 56);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(lbl);
            Controls.Add(bar);
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage must lie in 0 to 100, the bar's default range, or setting Value
            // throws.
            bar.Value = e.ProgressPercentage;
            // UserState must be a string or null; any other type makes this cast throw.
            lbl.Text = (string)e.UserState;
        }

        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            worker.ProgressChanged -= Worker_ProgressChanged;
            worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            base.OnFormClosed(e);
        }
    }
}
