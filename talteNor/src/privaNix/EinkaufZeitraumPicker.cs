using System;
using System.ComponentModel;
using System.Windows.Forms;
using prireTec.BusinessLayer.Einkaufsverwaltung;

namespace privaNix
{
    /// <summary>
    /// The period of a purchasing list's filter: a start and an end date, each switched on by its box; a change of either
    /// changes <see cref="Value"/> (and <see cref="Text"/>, which a binding watches).
    /// </summary>
    public class EinkaufZeitraumPicker : UserControl
    {
        private readonly DateTimePicker _von = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Dock = DockStyle.Left, Width = 100 };
        private readonly DateTimePicker _bis = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Dock = DockStyle.Left, Width = 100 };
        private bool _setzen;

        public EinkaufZeitraumPicker()
        {
            Height = _von.Height;
            Controls.Add(_bis);
            Controls.Add(_von);
            _von.ValueChanged += (sender, e) => Geaendert();
            _bis.ValueChanged += (sender, e) => Geaendert();
        }

        /// <summary>The period chosen; an end without its box ticked is open.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EinkaufZeitraum Value
        {
            // The end day counts up to its last moment that SQL Server's datetime holds (it counts in 3 ms steps).
            get => new EinkaufZeitraum(_von.Checked ? _von.Value.Date : (DateTime?)null, _bis.Checked ? _bis.Value.Date.AddDays(1).AddMilliseconds(-3) : (DateTime?)null);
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
            if (!_setzen)
                OnTextChanged(EventArgs.Empty);
        }
    }
}
