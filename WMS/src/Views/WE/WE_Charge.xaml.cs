/*
 * Modal dialog for a Charge text. OK, or Return in the text box, stores non-empty text in cCharge,
 * sets DialogResult to true and closes. Abort closes without setting either, so callers should
 * read cCharge only after a true result.
 */
using WMS.Controls;
using WMS.Core;
using System.Windows;
using System.Windows.Input;
using prireTec.classes.solsaTec;

namespace WMS.Views.WE
{
    /// <summary>
    /// Interaction logic for WE_Charge.xaml
    /// </summary>
    public partial class WE_Charge
    {
        public string cCharge;

        public WE_Charge(jallaZa oArtikel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Abbrechen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbort_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty box keeps the dialog open without any message; text made only of spaces is
            // accepted as it is.
            if (tbCharge.Text.Length > 0)
            {
                cCharge = tbCharge.Text;
                DialogResult = true;
                this.Close();
            }
        }

        private void tbCharge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.btnOK_Click(null, null);
            }
        }
    }
}
