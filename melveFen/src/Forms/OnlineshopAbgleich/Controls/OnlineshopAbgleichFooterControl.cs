using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;

namespace melveFen.Forms.OnlineshopAbgleich.Controls
{
    [SuppressMessage("Style", "CA1515:Aus ausführbaren Assemblys kann ein öffentlicher Typ intern gemacht werden.")]
    [ToolboxItem(false)]
    public partial class OnlineshopAbgleichFooterControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private readonly Stopwatch _stopwatch = new();
        private readonly System.Windows.Forms.Timer _timer = new();
        private readonly SimpleAction _logbuchAction = new();
        private readonly SimpleAction _cancelAction = new();
        private readonly SimpleAction _closeAction = new();
        private ObjectBinder<OnlineshopAbgleichFooterControl, OnlineshopAbgleichFooterDataSource>? _objectBinder;

        public OnlineshopAbgleichFooterControl()
        {
            InitializeComponent();
            InitializeLocalizations();
            // Must run after InitializeComponent, because the actions and the binder need the
            // buttons, the checkbox and errorProvider1.
            InitializeBindings();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OnlineshopAbgleichFooterDataSource? DataSource
        {
            get => _objectBinder?.DataSource;
            set
            {
                // Set before the binder takes the new source, so the box already shows the source
                // value; null unchecks it.
                cbSchließenNachAbgleich.Checked = value?.SchließenNachAbgleich ?? false;
                if (_objectBinder != null)
                {
                    _objectBinder.DataSource = value;
                }
            }
        }

        public void AbgleichStarted()
        {
            // Start and stop may be called from a worker thread; control access is moved to the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(AbgleichStarted);
                return;
            }

            lblStartZeit.Text = DateTime.Now.ToString("dd.MM.yy HH:mm:ss");
            // Restart resets the elapsed time, so each run counts from zero.
            _stopwatch.Restart();
            _timer.Interval = 1000;
            _timer.Tick -= OnTimerTick;
            _timer.Tick += OnTimerTick;
            _timer.Start();
            btnClose.Enabled = false;
            btnCancel.Enabled = true;
        }

        public void AbgleichStopped()
        {
            if (InvokeRequired)
            {
                Invoke(AbgleichStopped);
                return;
            }

            _stopwatch.Stop();
            _timer.Stop();
            // One last refresh after stopping, so the label shows the final elapsed time and not
            // the value from the last one-second tick.
            TimerExpired();
            // Close is only enabled while no sync runs, and cancel only while one runs.
            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void InitializeBindings()
        {
            _logbuchAction.Bind(btnLogbuch);
            _cancelAction.Bind(btnCancel);
            _closeAction.Bind(btnClose);

            _objectBinder = new ObjectBinder<OnlineshopAbgleichFooterControl, OnlineshopAbgleichFooterDataSource>(this, errorProvider1);
            _objectBinder.Bind(ds => ds.SchließenNachAbgleich, control => control.SchließenNachAbgleich, cbSchließenNachAbgleich);
        }

        private void TimerExpired()
        {
            if (InvokeRequired)
            {
                Invoke(TimerExpired);
                return;
            }

            // Only hours, minutes and seconds are shown, so days drop out: 25h 3m 4s shows as
            // "01:03:04".
            lblDauer.Text = $"{_stopwatch.Elapsed.Hours:00}:{_stopwatch.Elapsed.Minutes:00}:{_stopwatch.Elapsed.Seconds:00}";
        }

        private void OnTimerTick(object sender, EventArgs args) => TimerExpired();

        public ISimpleAction LogbuchAction => _logbuchAction;

        public ISimpleAction CancelAction => _cancelAction;

        public ISimpleAction CloseAction => _closeAction;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SchließenNachAbgleich
        {
            get => cbSchließenNachAbgleich.Checked;
            set => cbSchließenNachAbgleich.Checked = value;
        }

        public void InitializeLocalizations()
        {
            lblDauerName.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Label_Dauer_Name;
            lblStartZeitName.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Label_Startzeit_Name;
            btnLogbuch.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Button_Logbuch;
            btnCancel.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Button_Abbrechen;
            btnClose.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Button_Schließen;
            cbSchließenNachAbgleich.Text = OnlineshopAbgleichResources.OnlineshopAbgleichFooterControl_Checkbox_Schließen_Nach_Abgleich;
        }
    }
}
