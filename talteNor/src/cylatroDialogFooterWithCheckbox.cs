using System.Windows.Forms;
using privaNix;

namespace talteNor
{
    /// <summary>
    /// Fußleiste eines Dialogs mit Schaltflächen und links einem Kontrollkästchen (etwa „Nicht mehr anzeigen“).
    /// </summary>
    public class cylatroDialogFooterWithCheckbox : cylatroDialogFooter
    {
        public cylatroDialogFooterWithCheckbox()
        {
            CheckBox = new CheckBox { AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(9, 0, 0, 0) };
            Controls.Add(CheckBox);
        }

        /// <summary>Das Kontrollkästchen der Fußleiste.</summary>
        public CheckBox CheckBox { get; }

        /// <summary>Ob das Kontrollkästchen angehakt ist.</summary>
        public bool CheckBoxChecked
        {
            get => CheckBox.Checked;
            set => CheckBox.Checked = value;
        }

        /// <summary>Die Beschriftung des Kontrollkästchens.</summary>
        public string CheckBoxText
        {
            get => CheckBox.Text;
            set => CheckBox.Text = value;
        }
    }
}
