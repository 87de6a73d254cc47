/*
 * Shows the progress of a running process by polling an IProgress source once a second and copying
 * its PercentComplete into the progress bar and its StatusMessage into the label. RegisterProgress
 * and AbgleichStopped may be called from any thread and re-invoke themselves on the UI thread.
 * Registration starts the polling, and stopping ends it with one last refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Shared;
using privaNix;

namespace melveFen.Forms.OnlineshopAbgleich.Controls;

[ToolboxItem(false)]
public class OnlineshopAbgleichProgressControl : cylatroUserControl
{
    /// <summary>
    /// A Windows Forms timer raises Tick on the UI thread, so TimerExpired can write to the
    /// controls directly.
    /// </summary>
    private readonly System.Windows.Forms.Timer _timer = new();
    private IProgress _loggerProgress;
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Label lblProgressMessage;
    private ProgressBar progressBar;
    #region Constructor

    public OnlineshopAbgleichProgressControl()
    {
        InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Marshals to the UI thread so the timer is set up there. Each call with a non-null progress
    /// restarts the timer.
    /// </summary>
    public void RegisterProgress(IProgress loggerProgress)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(() => RegisterProgress(loggerProgress)));
            return;
        }

        // This is stored before the null check, so a null call clears the source and later ticks
        // return early, even if the timer keeps running.
        _loggerProgress = loggerProgress;

        // If logger is null, abgleich logging is disabled and we don't need to display progress
        if(loggerProgress == null) return;

        _timer.Interval = 1000;
        // Removing the handler before adding it keeps a single subscription when RegisterProgress
        // is called more than once.
        _timer.Tick -= Timer_Tick;
        _timer.Tick += Timer_Tick;
        _timer.Start();
    }

    private void Timer_Tick(object sender, EventArgs e) => TimerExpired();

    private void TimerExpired()
    {
        if (_loggerProgress == null)
        {
            return;
        }

        var concurrentProgress = _loggerProgress.PercentComplete;
        var statusMessage = _loggerProgress.StatusMessage;
        // Only changed values are written. ProgressBar.Value throws if the value is outside
        // Minimum..Maximum, which is 0..100 by default.
        if (progressBar.Value != concurrentProgress)
        {
            progressBar.Value = concurrentProgress;
            progressBar.Text = $@"{concurrentProgress}%";
        }

        if (!lblProgressMessage.Text.Equals(statusMessage, StringComparison.InvariantCulture))
        {
            lblProgressMessage.Text = statusMessage;
        }
    }

    public void AbgleichStopped()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(AbgleichStopped));
            return;
        }

        this._timer.Stop();
        // One final poll after stopping shows any percent or message that changed since the last
        // tick.
        TimerExpired();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _timer.Stop();
            _timer.Dispose();
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        tlpMain = new TableLayoutPanel();
        lblProgressMessage = new Label();
        progressBar = new ProgressBar();
        tlpMain.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 1;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.Controls.Add(lblProgressMessage, 0, 0);
        tlpMain.Controls.Add(progressBar, 0, 1);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.Size = new Size(500, 50);
        tlpMain.TabIndex = 0;
        // 
        // lblProgressMessage
        // 
        lblProgressMessage.AutoSize = true;
        lblProgressMessage.Dock = DockStyle.Fill;
        lblProgressMessage.Location = new Point(3, 0);
        lblProgressMessage.Name = "lblProgressMessage";
        lblProgressMessage.Size = new Size(494, 17);
        lblProgressMessage.TabIndex = 0;
        lblProgressMessage.Text = "message";
        lblProgressMessage.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // progressBar
        // 
        progressBar.Dock = DockStyle.Fill;
        progressBar.Location = new Point(3, 20);
        progressBar.Name = "progressBar";
        progressBar.Size = new Size(494, 23);
        progressBar.TabIndex = 1;
        // 
        // OnlineshopAbgleichProgressControl
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpMain);
        MinimumSize = new Size(500, 50);
        Name = "OnlineshopAbgleichProgressControl";
        Size = new Size(500, 50);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
