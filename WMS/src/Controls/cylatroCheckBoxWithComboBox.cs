using System.Windows;
using System.Windows.Controls;

namespace WMS.Controls
{
    /// <summary>
    /// One row of the workstation's printer settings: a label (<see cref="cText"/>), the choice of a printer
    /// (<see cref="cbComboBoxAuswahl"/>) and of its page scaling (<see cref="cbComboBoxSkalierung"/>), both lists of
    /// <see cref="ComboBoxItem"/>; <see cref="ID"/> names what the row is for.
    /// </summary>
    public class cylatroCheckBoxWithComboBox : UserControl
    {
        private readonly TextBlock tbText = new TextBlock { Width = 200, VerticalAlignment = VerticalAlignment.Center };

        public ComboBox cbComboBoxAuswahl { get; } = new ComboBox { Width = 250, Margin = new Thickness(5, 2, 5, 2), DisplayMemberPath = "Text" };

        public ComboBox cbComboBoxSkalierung { get; } = new ComboBox { Width = 150, Margin = new Thickness(5, 2, 5, 2), DisplayMemberPath = "Text" };

        public cylatroCheckBoxWithComboBox()
        {
            var oZeile = new StackPanel { Orientation = Orientation.Horizontal };
            oZeile.Children.Add(tbText);
            oZeile.Children.Add(cbComboBoxAuswahl);
            oZeile.Children.Add(cbComboBoxSkalierung);
            Content = oZeile;
        }

        public string cText
        {
            get { return tbText.Text; }
            set { tbText.Text = value; }
        }

        public int ID { get; set; }

        /// <summary>Adds a printer to the choice.</summary>
        public void FillAuswahl(string cText, string cValue)
        {
            cbComboBoxAuswahl.Items.Add(new ComboBoxItem(cText, cValue));
        }

        /// <summary>Adds a page scaling to the choice.</summary>
        public void FillSkalierung(string cText, string cValue)
        {
            cbComboBoxSkalierung.Items.Add(new ComboBoxItem(cText, cValue));
        }

        /// <summary>The value of the chosen page scaling; null when none is chosen.</summary>
        public string getSelecedlSkalierungValue()
        {
            return (cbComboBoxSkalierung.SelectedItem as ComboBoxItem)?.Value;
        }
    }
}
