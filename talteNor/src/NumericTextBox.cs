using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Zahlenfeld: ein Textfeld, das nur Ziffern annimmt (je nach Einstellung auch Dezimaltrennzeichen, Minus und
    /// Leerzeichen) und seinen Wert als decimal, double oder int liest und schreibt, geschrieben im Format
    /// <see cref="FormatString"/>. Ein Text, der keine Zahl ist, liest sich als 0.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        [DefaultValue(false)]
        public bool AllowDecimals { get; set; }

        [DefaultValue(false)]
        public bool AllowNegativeValues { get; set; }

        [DefaultValue(false)]
        public bool AllowSpace { get; set; }

        /// <summary>Die Nachkommastellen, die das Feld höchstens annimmt.</summary>
        [DefaultValue(0)]
        public int MaxDecimalPlaces { get; set; }

        /// <summary>Das Format, in dem ein gesetzter Wert geschrieben wird (string.Format mit dem Wert als {0}).</summary>
        [DefaultValue("{0}")]
        public string FormatString { get; set; } = "{0}";

        /// <summary>Der Hinweistext des leeren Feldes; die Designer der Dialoge setzen ihn leer.</summary>
        [DefaultValue("")]
        public string Watermark { get; set; } = string.Empty;

        /// <summary>Die Symbole des Feldes im aktiven und im gesperrten Zustand; die Designer der Dialoge setzen keine.</summary>
        [DefaultValue(null)]
        public Image EnabledTextboxIcon { get; set; }

        [DefaultValue(null)]
        public Image DisabledTextboxIcon { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DecimalValue
        {
            get => decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal nWert) ? nWert : 0m;
            set => Text = string.Format(CultureInfo.CurrentCulture, FormatString, value);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DoubleValue
        {
            get => double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out double nWert) ? nWert : 0d;
            set => Text = string.Format(CultureInfo.CurrentCulture, FormatString, value);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int IntValue
        {
            get => int.TryParse(Text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out int nWert) ? nWert : 0;
            set => Text = string.Format(CultureInfo.CurrentCulture, FormatString, value);
        }

        /// <summary>Tritt ein, wenn sich der Wert des Feldes ändert (mit jedem geänderten Text).</summary>
        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>Lässt nur die erlaubten Zeichen zu; ein Dezimaltrennzeichen nur einmal und nur, wenn Nachkommastellen erlaubt sind.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string cTrenner = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool bErlaubt = char.IsControl(e.KeyChar)
                            || char.IsDigit(e.KeyChar)
                            || (AllowSpace && e.KeyChar == ' ')
                            || (AllowNegativeValues && e.KeyChar == '-' && SelectionStart == 0 && !Text.Contains("-"))
                            || (AllowDecimals && MaxDecimalPlaces > 0 && cTrenner.Contains(e.KeyChar.ToString()) && !Text.Contains(cTrenner));
            if (!bErlaubt)
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
    }
}
