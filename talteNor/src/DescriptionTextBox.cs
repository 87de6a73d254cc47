using System.ComponentModel;
using System.Windows.Forms;

namespace talteNor
{
    /// <summary>
    /// Erklärender Text in einem Dialog: ein Textfeld, das der Dialog schreibgeschützt und mehrzeilig setzt, damit es umbricht und sich markieren lässt.
    /// </summary>
    public class DescriptionTextBox : TextBox
    {
        /// <summary>
        /// Die Beschreibung des Feldes für Bedienungshilfen (<see cref="Control.AccessibleDescription"/>).
        /// </summary>
        [DefaultValue(null)]
        public string Description
        {
            get => AccessibleDescription;
            set => AccessibleDescription = value;
        }
    }
}
