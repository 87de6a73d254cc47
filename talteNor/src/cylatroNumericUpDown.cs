/*
 * NumericUpDown that widens its range to plus or minus 10^15 and restores DefaultValue, which is 0
 * unless set, when the control is left with empty text. A DefaultValue outside that range throws
 * when the control is left.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace talteNor
{
	public class cylatroNumericUpDown : NumericUpDown
	{
		public decimal DefaultValue { set; get; }

		public cylatroNumericUpDown()
			: base()
		{
            this.Leave += (e, m) =>
                {
                    if (string.IsNullOrEmpty(this.Text))
                    {
                        this.Value = this.DefaultValue;
                        this.Text = this.DefaultValue.ToString();
                    }
                };

            this.Minimum = (decimal) -1.0e15;
            this.Maximum = (decimal) 1.0e15;
		}
	}
}
