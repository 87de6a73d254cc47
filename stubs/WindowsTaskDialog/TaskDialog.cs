// Stand-in for the WindowsTaskDialog library: a task dialog, shown as a small window with its text and progress bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsTaskDialog
{
    public class TaskDialog
    {
        public string Content { get; set; }

        public bool ShowProgressBar { get; set; }

        public bool ShowMarqueeProgressBar { get; set; }

        /// <summary>Raised while the dialog is shown: a timer notification about every 200 ms.</summary>
        public event EventHandler<TaskDialogNotificationArgs> Callback;

        /// <summary>Shows the dialog modally until a callback clicks a button; returns the button's id (0: closed).</summary>
        public int Show(IWin32Window owner = null)
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 90), MinimizeBox = false, MaximizeBox = false, Tag = 0 })
            using (var timer = new Timer { Interval = 200 })
            {
                form.Controls.Add(new Label { Text = Content ?? string.Empty, Dock = DockStyle.Top, Height = 40 });
                if (ShowProgressBar || ShowMarqueeProgressBar)
                {
                    form.Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Style = ShowMarqueeProgressBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks });
                }

                var args = new TaskDialogNotificationArgs { Notification = TaskDialogNotification.TIMER, ActiveDialog = new ActiveTaskDialog(form) };
                timer.Tick += (sender, e) => Callback?.Invoke(this, args);
                form.Shown += (sender, e) => timer.Start();
                form.ShowDialog(owner);
                return (int)form.Tag;
            }
        }
    }
}
