using System;
using System.ComponentModel;
using System.Windows.Forms;
using prireTec.BusinessLayer.Versandverwaltung;

namespace privaNix
{
    /// <summary>
    /// The period of a shipping or transfer list's filter: a start and an end date, each switched on by its box; a change
    /// of either changes <see cref="Value"/>, raises <see cref="ValueChanged"/> and changes <see cref="Text"/>, which a
    /// binding watches. <see cref="Modus"/> goes with the value.
    /// </summary>
    public class VersandZeitraumPicker : UserControl
    {
        private readonly DateTimePicker _von = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Dock = DockStyle.Top, Width = 120 };
        private readonly DateTimePicker _bis = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Dock = DockStyle.Top, Width = 120 };
        private bool _setzen;

        public VersandZeitraumPicker()
        {
            Height = _von.Height * 2;
            Controls.Add(_bis);
            Controls.Add(_von);
            _von.ValueChanged += (sender, e) => Geaendert();
            _bis.ValueChanged += (sender, e) => Geaendert();
        }

        public event EventHandler<EventArgs> ValueChanged;

        public VersandZeitraum.ZeitraumModus Modus { get; set; }

        /// <summary>The period chosen; an end without its box ticked is open.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VersandZeitraum Value
        {
            // The end day counts up to its last moment that SQL Server's datetime holds (it counts in 3 ms steps).
            get => new VersandZeitraum(Modus, _von.Checked ? _von.Value.Date : (DateTime?)null, _bis.Checked ? _bis.Value.Date.AddDays(1).AddMilliseconds(-3) : (DateTime?)null);
            set
            {
                _setzen = true;
                try
                {
                    _von.Checked = value?.Von != null;
                    if (value?.Von != null)
                        _von.Value = value.Von.Value;
                    _bis.Checked = value?.Bis != null;
                    if (value?.Bis != null)
                        _bis.Value = value.Bis.Value;
                }
                finally
                {
                    _setzen = false;
                }
            }
        }

        public override string Text
        {
            get => (_von.Checked ? _von.Value.ToShortDateString() : string.Empty) + " - " + (_bis.Checked ? _bis.Value.ToShortDateString() : string.Empty);
            set { }
        }

        private void Geaendert()
        {
            if (_setzen)
                return;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }
    }
}
