using System.Windows.Forms;

namespace talteNor.Binding
{
    /// <summary>
    /// Enables controls only while a radio button is checked (the inputs of one option of a group).
    /// </summary>
    public class RadioButtonBinder
    {
        private readonly RadioButton _radioButton;

        public RadioButtonBinder(RadioButton radioButton)
        {
            _radioButton = radioButton;
        }

        /// <summary>
        /// Enables <paramref name="controls"/> now and whenever the radio button is checked, disables them otherwise.
        /// </summary>
        public void Bind(Control[] controls)
        {
            void Apply()
            {
                foreach (Control control in controls)
                {
                    control.Enabled = _radioButton.Checked;
                }
            }

            _radioButton.CheckedChanged += (sender, e) => Apply();
            Apply();
        }
    }
}
