using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// A progress bar whose <see cref="Type"/> gives its colour: the system's highlight for progress, red for a failure.
    /// </summary>
    [ToolboxItem(false)]
    public class cylatroProgressBar : ProgressBar
    {
        private cylatroProgressBarType _type = cylatroProgressBarType.Information;

        public cylatroProgressBarType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                ForeColor = value == cylatroProgressBarType.Error ? Color.Red : SystemColors.Highlight;
            }
        }
    }
}
