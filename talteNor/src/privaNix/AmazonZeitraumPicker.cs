using System;
using System.ComponentModel;
using System.Windows.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace privaNix
{
    /// <summary>
    /// The period of an Amazon list's filter: the kind of period (<see cref="AmazonZeitraum.ZeitraumModus"/>) and its date;
    /// a change of either changes <see cref="Value"/> (and <see cref="Text"/>, which a binding watches). <see cref="Modus"/>
    /// is the kind it starts with.
    /// </summary>
    public class AmazonZeitraumPicker : UserControl
    {
        private readonly ComboBox _modus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly DateTimePicker _datum = new DateTimePicker { Format = DateTimePickerFormat.Short, Dock = DockStyle.Top, Enabled = false };
        private bool _setzen;

        public AmazonZeitraumPicker()
        {
            foreach (var modus in Enum.GetValues(typeof(AmazonZeitraum.ZeitraumModus)))
                _modus.Items.Add(modus);
            _modus.SelectedIndex = 0;
            Controls.Add(_datum);
            Controls.Add(_modus);
            _modus.SelectedIndexChanged += (sender, e) => Geaendert();
            _datum.ValueChanged += (sender, e) => Geaendert();
        }

        /// <summary>The kind of period chosen.</summary>
        public AmazonZeitraum.ZeitraumModus Modus
        {
            get => _modus.SelectedItem is AmazonZeitraum.ZeitraumModus modus ? modus : default;
            set => _modus.SelectedItem = value;
        }

        /// <summary>The user changed the period's mode or date (not when <see cref="Value"/> is set).</summary>
        public event EventHandler ValueChanged;

        /// <summary>The period chosen; its date does not count for <see cref="AmazonZeitraum.ZeitraumModus.Alle"/>.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonZeitraum Value
        {
            get => new AmazonZeitraum(Modus, _datum.Value.Date);
            set
            {
                _setzen = true;
                try
                {
                    Modus = value.Modus;
                    if (value.Value >= _datum.MinDate && value.Value <= _datum.MaxDate)
                        _datum.Value = value.Value;
                }
                finally
                {
                    _setzen = false;
                }
            }
        }

        public override string Text
        {
            get => Modus + " " + _datum.Value.ToShortDateString();
            set { }
        }

        private void Geaendert()
        {
            _datum.Enabled = Modus != AmazonZeitraum.ZeitraumModus.Alle;
            if (!_setzen)
            {
                OnTextChanged(EventArgs.Empty);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
