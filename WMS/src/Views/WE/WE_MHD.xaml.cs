/*
 * Modal dialog for an MHD date. On OK, a valid entry is copied to dMHD and the dialog closes with
 * DialogResult true; an invalid entry turns the box red and keeps the dialog open. Return submits
 * only when the text passes the SQL datetime check, and any other key resets the background to
 * white.
 */
using WMS.Controls;
using WMS.Core;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using prireTec.classes.solsaTec;

namespace WMS.Views.WE
{
    /// <summary>
    /// Interaction logic for WE_MHD.xaml
    /// </summary>
    public partial class WE_MHD
    {
        public DateTime dMHD;

        public WE_MHD(jallaZa oArtikel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (cylatroDateTimeTextBox1.ValueOK)
            {
                dMHD = cylatroDateTimeTextBox1.DateTime;
                DialogResult = true;
                this.Close();
            }
            else
            {
                cylatroDateTimeTextBox1.Background = Brushes.Red;
            }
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

        private void cylatroDateTimeTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return with text that fails this check does nothing at all, not even the red
                // marking that the OK button would give.
                if (GlobalWMS.Instance.IsValidSqlDatetime(cylatroDateTimeTextBox1.Text))
                {
                    this.btnOK_Click(null, null);
                    return;
                }
            }
            else
            {
                cylatroDateTimeTextBox1.Background = Brushes.White;
            }
        }

    }
}
