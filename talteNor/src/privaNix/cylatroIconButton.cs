/*
 * The ToolTip property stores the text and also registers it with the button's own ToolTip
 * component, which shows it on hover.
 */
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Schaltfläche mit Bild und Tooltip.
    /// </summary>
    public class cylatroIconButton : Button
    {
        private readonly ToolTip oToolTip = new ToolTip();
        private string cToolTip;

        public string ToolTip
        {
            get { return cToolTip; }
            set
            {
                cToolTip = value;
                oToolTip.SetToolTip(this, value);
            }
        }
    }
}
