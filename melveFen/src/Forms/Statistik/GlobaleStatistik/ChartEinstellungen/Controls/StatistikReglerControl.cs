/*
 * Shows a slider model as a track bar, with a name above it and a value label beside it, and keeps
 * both in step with the model. Assigning DataSource copies the model's name and range, shows its
 * value and subscribes to its PropertyChanged. A user move writes the track bar's value into the
 * model and fires the action with it. The old model is unsubscribed before a new one is taken, so
 * the control listens to one model at a time.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Statistik.Resources;
using talteNor.Actions;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls
{
    /// <summary>
    /// A slider of the chart settings: its name above it, its value with its unit beside it. Moving it sets the
    /// slider's value and runs <see cref="WertChangedActionAction"/> with it; a value set on the slider moves it.
    /// </summary>
    [ToolboxItem(false)]
    public class StatistikReglerControl : privaNix.cylatroUserControl
    {
        private readonly ElementAction<int> _wertChangedAction = new ElementAction<int>();
        private readonly Label _lblName;
        private readonly Label _lblWert;
        private readonly TrackBar _trackBar;
        private StatistikReglerModel _dataSource;

        public StatistikReglerControl()
        {
            _lblName = new Label { AutoSize = true, Dock = DockStyle.Top, Text = StatistikResources.DreiDEinstellungen_Regler_Default_Label_ReglerName };
            _lblWert = new Label { AutoSize = true, Dock = DockStyle.Right, Text = StatistikResources.DreiDEinstellungen_Regler_Default_Label_Einheit };
            _trackBar = new TrackBar { Dock = DockStyle.Fill, TickStyle = TickStyle.None };
            // Scroll is raised by user moves, not when ZeigeWert sets Value in code, so showing a
            // model value does not write it back or fire the action.
            _trackBar.Scroll += (sender, args) => VerschiebeRegler();

            Controls.Add(_trackBar);
            Controls.Add(_lblWert);
            Controls.Add(_lblName);
        }

        /// <summary>Runs with the new value when the user moves the slider.</summary>
        public ElementAction<int> WertChangedActionAction => _wertChangedAction;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StatistikReglerModel DataSource
        {
            get => _dataSource;
            set
            {
                // Unsubscribing keeps a replaced model from updating this control afterwards.
                if (_dataSource != null)
                {
                    _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
                }

                _dataSource = value;
                // With null, the control keeps showing the last model's name, range and value, and
                // user moves change nothing.
                if (_dataSource == null)
                {
                    return;
                }

                _lblName.Text = _dataSource.Name;
                _trackBar.Minimum = _dataSource.Minimum;
                _trackBar.Maximum = _dataSource.Maximum;
                ZeigeWert();
                _dataSource.PropertyChanged += DataSourceOnPropertyChanged;
            }
        }

        private void DataSourceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ZeigeWert();
        }

        private void ZeigeWert()
        {
            // The model keeps Wert within the same Minimum and Maximum that were given to the
            // track bar, so this value stays in the bar's range.
            _trackBar.Value = _dataSource.Wert;
            _lblWert.Text = _dataSource.Wert + " " + _dataSource.Einheit;
        }

        private void VerschiebeRegler()
        {
            if (_dataSource == null)
            {
                return;
            }

            // The model clamps the value, and its PropertyChanged, if raised, runs ZeigeWert to
            // refresh the label. The action gets the model's value after clamping.
            _dataSource.Wert = _trackBar.Value;
            _wertChangedAction.Fire(_dataSource.Wert);
        }
    }
}
