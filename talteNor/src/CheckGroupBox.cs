using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Ein Rahmen, dessen Überschrift ein Kontrollkästchen ist: ohne Haken sind seine Controls gesperrt, solange
    /// <see cref="DisableChildrenIfUnchecked"/> gilt.
    /// </summary>
    public class CheckGroupBox : GroupBox
    {
        private readonly CheckBox oCheckBox;
        private bool bSperren = true;

        public CheckGroupBox()
        {
            oCheckBox = new CheckBox { AutoSize = true, Location = new Point(8, 0) };
            oCheckBox.CheckedChanged += (sender, e) =>
            {
                SperreControls();
                CheckedChanged?.Invoke(sender, e);
            };
            Controls.Add(oCheckBox);
            SperreControls();
        }

        /// <summary>Wenn der Haken wechselt; der Sender ist das Kontrollkästchen (die Handler lesen es als <see cref="CheckBox"/>).</summary>
        public event EventHandler CheckedChanged;

        /// <summary>Die Überschrift, am Kontrollkästchen.</summary>
        [Browsable(true)]
        public override string Text
        {
            get => oCheckBox == null ? base.Text : oCheckBox.Text;
            set
            {
                if (oCheckBox != null)
                    oCheckBox.Text = value;
            }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get => oCheckBox.Checked;
            set => oCheckBox.Checked = value;
        }

        [DefaultValue(CheckState.Unchecked)]
        public CheckState CheckState
        {
            get => oCheckBox.CheckState;
            set => oCheckBox.CheckState = value;
        }

        /// <summary>Wahr (Standard): ohne Haken sind die Controls im Rahmen gesperrt.</summary>
        [DefaultValue(true)]
        public bool DisableChildrenIfUnchecked
        {
            get => bSperren;
            set
            {
                bSperren = value;
                SperreControls();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            SperreControls();
        }

        private void SperreControls()
        {
            foreach (Control oControl in Controls)
            {
                if (oControl != oCheckBox)
                    oControl.Enabled = oCheckBox.Checked || !bSperren;
            }
        }
    }
}
