/*
 * Shows a progress bar and a status message for a run by polling a registered IProgress once per
 * second on a WinForms timer. RegisterProgress stores the source and starts polling.
 * AbgleichStopped stops polling, takes one last reading and then sets the bar to 100%. While
 * polling, the bar is held at 99% at most, so the bar reaches 100% only when AbgleichStopped is
 * called.
 */
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts;
using privaNix;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace melveFen.Forms.SCX.Controls;

[SuppressMessage("ReSharper", "PossibleLossOfFraction")]
[ToolboxItem(false)]
public sealed partial class ScxAbgleichProgressControl : cylatroUserControl, ILocalizable
{
    private IProgress? _loggerProgress;

    // ReSharper disable once SuggestBaseTypeForParameterInConstructor
    public ScxAbgleichProgressControl()
    {
        this.InitializeComponent();
        this.InitializeLocalizations();
    }

    public void RegisterProgress(IProgress loggerProgress)
    {
        if (this.InvokeRequired)
        {
            // The local function captures loggerProgress so the same call can be replayed on the
            // UI thread through Invoke.
            void Action() => this.RegisterProgress(loggerProgress);

            var action = Action;
            this.Invoke(new MethodInvoker(action));
        }
        else
        {
            this._loggerProgress = loggerProgress;
            // Null clears the stored source and does not start the timer; if the timer is already
            // running, its ticks do nothing because TimerExpired returns early on null.
            if (loggerProgress == null) return;
            this._timer.Interval = 1000;
            this._timer.Tick -= this.Timer_Tick;
            this._timer.Tick += this.Timer_Tick;
            this._timer.Start();
        }
    }

    private void Timer_Tick(object? sender, EventArgs e) => this.TimerExpired();

    private void TimerExpired()
    {
        if (this._loggerProgress == null) return;
        // A PercentComplete of 100 or more is shown as 99, so 100 gives 99 and 42 stays 42.
        int progress = this._loggerProgress.PercentComplete >= 100 ? 99 : this._loggerProgress.PercentComplete;
        string message = this._loggerProgress.StatusMessage;

        if (this.progressBar.Value != progress)
        {
            this.progressBar.Value = Math.Min(progress, 99);
            this.progressBar.Text = $@"{progress}%";
        }

        if (!this.lblProgressMessage.Text.Equals(message, StringComparison.InvariantCulture)) this.lblProgressMessage.Text = message;
    }

    public void AbgleichStopped()
    {
        if (this.InvokeRequired) this.Invoke(new MethodInvoker(this.AbgleichStopped));
        else
        {
            this._timer.Stop();
            // Takes a last reading so the final status message appears before the bar is set to
            // 100.
            this.TimerExpired();
            this.progressBar.Value = 100;
            this.progressBar.Text = "100%";
        }
    }

    public void InitializeLocalizations() => this.lblProgressMessage.Text = ScxAbgleichResources.Progress_Abgleich_Nicht_Gestartet_Message;
}
