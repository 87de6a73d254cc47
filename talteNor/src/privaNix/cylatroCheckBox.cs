using System;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// CheckBox, die beim Deaktivieren ihren Haken verliert, solange <see cref="UncheckOnDisable"/> gesetzt ist.
    /// </summary>
    public class cylatroCheckBox : CheckBox
    {
        public cylatroCheckBoxSaveTarget SaveStatus { get; set; }

        public bool UncheckOnDisable { get; set; } = true;

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled && UncheckOnDisable)
            {
                Checked = false;
            }

            base.OnEnabledChanged(e);
        }
    }
}
