/*
 * Footer strip for a manual Abgleich run: it shows the start time and a running duration, and
 * exposes four actions bound to its buttons. Callers report the run's lifecycle through
 * AbgleichStarted and AbgleichStopped. Both may be called from any thread because they marshal
 * onto the UI thread. While a run is active, a one-second WinForms timer reads the shared
 * stopwatch to update the duration. Starting disables Close and Start and enables Cancel, and
 * stopping reverses this.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.SCX.Controls;

[SuppressMessage("ReSharper", "PossibleLossOfFraction")]
[ToolboxItem(false)]
public sealed partial class ScxAbgleichFooterControl : cylatroUserControl, ILocalizable
{
    // ReSharper disable once SuggestBaseTypeForParameterInConstructor
    public ScxAbgleichFooterControl()
    {
        this.InitializeComponent();
        // Runs after InitializeComponent so the resource texts replace the placeholder texts set
        // by the designer.
        this.InitializeLocalizations();
        // The buttons must already exist here, because each action is bound to a concrete button
        // instance.
        this.InitializeBindings();
    }

    public void AbgleichStarted()
    {
        if (this.InvokeRequired) this.Invoke(new MethodInvoker(this.AbgleichStarted));
        else
        {
            // The start time shown comes from the local clock, while the duration comes only from
            // the stopwatch restarted below.
            this.lblStartZeit.Text = DateTime.Now.ToString("dd.MM.yy HH:mm:ss");
            this._stopwatch.Restart();
            this._timer.Interval = 1000;
            // Removing the handler before adding it keeps exactly one subscription, so starting a
            // second run does not make each tick update the label twice.
            this._timer.Tick -= this.OnTimerTick;
            this._timer.Tick += this.OnTimerTick;
            this._timer.Start();
            this.btnClose.Enabled = false;
            this.btnCancel.Enabled = true;
            this.btnAbgleichStarten.Enabled = false;
        }
    }

    public void AbgleichStopped()
    {
        if (this.InvokeRequired) this.Invoke(new MethodInvoker(this.AbgleichStopped));
        else
        {
            this._stopwatch.Stop();
            this._timer.Stop();
            // The timer no longer ticks, so this call writes the final duration from the stopped
            // stopwatch once.
            this.TimerExpired();
            this.btnClose.Enabled = true;
            this.btnCancel.Enabled = false;
            this.btnAbgleichStarten.Enabled = true;
        }
    }

    private void InitializeBindings()
    {
        this._logbuchAction.Bind(this.btnLogbuch);
        this._cancelAction.Bind(this.btnCancel);
        this._closeAction.Bind(this.btnClose);
        this._startAction.Bind(this.btnAbgleichStarten);
    }

    private void TimerExpired()
    {
        if (this.InvokeRequired) this.Invoke(new MethodInvoker(this.TimerExpired));
        else
        {
            // Only the hours component of Elapsed is shown, so whole days are dropped: 25 h 3 min
            // 7 s displays as 01:03:07.
            this.lblDauer.Text = $@"{this._stopwatch.Elapsed.Hours:00}:{this._stopwatch.Elapsed.Minutes:00}:{this._stopwatch.Elapsed.Seconds:00}";
        }
    }

    private void OnTimerTick(object sender, EventArgs args) => this.TimerExpired();

    public ISimpleAction LogbuchAction => this._logbuchAction;

    public ISimpleAction CancelAction => this._cancelAction;

    public ISimpleAction CloseAction => this._closeAction;

    public ISimpleAction StartAction => this._startAction;

    public void InitializeLocalizations()
    {
        this.lblDauerName.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Label_Dauer_Name;
        this.lblStartZeitName.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Label_Startzeit_Name;
        this.btnLogbuch.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Button_Logbuch;
        this.btnCancel.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Button_Abbrechen;
        this.btnClose.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Button_Schließen;
        this.btnAbgleichStarten.Text = ScxAbgleichResources.ScxAbgleichFooterControl_Button_Starten;
    }
}
