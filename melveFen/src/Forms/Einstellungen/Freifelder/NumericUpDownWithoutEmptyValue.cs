/*
 * Keeps a numeric spinner's text from being left blank: after a key or mouse release, on entering
 * the control and on each value change, an empty text is put back to the last non-empty text seen.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    internal class NumericUpDownWithoutEmptyValue : NumericUpDown
    {
        private string _value;
        public NumericUpDownWithoutEmptyValue()
        {
            MouseUp += OnMouseUp;
            KeyUp += OnKeyUp;
            ValueChanged += OnValueChanged;
            Enter += OnEnter;
        }

        private void ValidateValue()
        {
            string newValue = Text;

            if (newValue.Length == 0)
            {
                // Before any non-empty text has been seen, _value is null, so a blank entry is
                // left alone until then.
                if (!string.IsNullOrEmpty(_value))
                    Text = _value;
            }
            else
                _value = newValue;
        }

        private void OnMouseUp(object sender, MouseEventArgs e) { ValidateValue(); }
        private void OnKeyUp(object sender, KeyEventArgs e) { ValidateValue(); }
        private void OnValueChanged(object sender, EventArgs e) { ValidateValue(); }
        private void OnEnter(object sender, EventArgs e) { ValidateValue(); }
    }
}
