// A small working stand-in for the progress dialog of Ookii.Dialogs, which no package registry
// here serves: a modal window with a progress bar and a Cancel button that runs DoWork on a
// background thread and closes when it ends.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public enum ProgressBarStyle
    {
        None,
        ProgressBar,
        MarqueeProgressBar
    }

    public class ProgressDialog : Form
    {
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top };

        public event DoWorkEventHandler DoWork;

        public ProgressBarStyle ProgressBarStyle { get; set; }

        /// <summary>
        /// Stored but never read in this stub, so no remaining time is ever shown, unlike
        /// Ookii.Dialogs, which shows an estimate when this is true.
        /// </summary>
        public bool ShowTimeRemaining { get; set; }

        public bool CancellationPending
        {
            get { return worker.CancellationPending; }
        }

        public ProgressDialog()
        {
            var cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
            cancelButton.Click += (sender, args) => worker.CancelAsync();
            Controls.Add(progressBar);
            Controls.Add(cancelButton);
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            worker.DoWork += (sender, args) => DoWork?.Invoke(this, args);
            worker.ProgressChanged += (sender, args) => progressBar.Value = args.ProgressPercentage;
            worker.RunWorkerCompleted += (sender, args) => Close();
            Shown += (sender, args) =>
            {
                progressBar.Visible = ProgressBarStyle != ProgressBarStyle.None;
                progressBar.Style = ProgressBarStyle == ProgressBarStyle.MarqueeProgressBar ? System.Windows.Forms.ProgressBarStyle.Marquee : System.Windows.Forms.ProgressBarStyle.Continuous;
                worker.RunWorkerAsync();
            };
        }

        public void ReportProgress(int percentProgress)
        {
            worker.ReportProgress(percentProgress);
        }
    }
}
