using System.Windows.Forms;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// Enables controls only while a check box is checked.
    /// </summary>
    public class CheckBoxBinder
    {
        private readonly CheckBox _checkBox;

        public CheckBoxBinder(CheckBox checkBox)
        {
            _checkBox = checkBox;
        }

        /// <summary>
        /// Enables <paramref name="controls"/> now and whenever the check box is checked, disables them otherwise.
        /// </summary>
        public void Bind(params Control[] controls)
        {
            void Apply()
            {
                foreach (Control oControl in controls)
                {
                    oControl.Enabled = _checkBox.Checked;
                }
            }

            _checkBox.CheckedChanged += (sender, e) => Apply();
            Apply();
        }
    }
}
