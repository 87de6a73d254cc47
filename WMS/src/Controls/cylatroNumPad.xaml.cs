/*
 * Numeric keypad control that turns clicks on its buttons into three events: Close for the button
 * labelled "OK", Clear for "C", and Key carrying the label of any other button. At construction
 * the comma key takes its label from cylatroLocalizer, so the Key event passes that separator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using prireTec;

namespace WMS.Controls
{
    /// <summary>
    /// Carries the label of the pressed keypad button as the key string.
    /// </summary>
    public class NumpadEventArgs : EventArgs
    {
        public String Key { get; set; }
    }

    /// <summary>
    /// Interaction logic for cylatroNumPad.xaml
    /// </summary>
    public partial class cylatroNumPad : UserControl
    {
        public event MyKey Key;
        public event MyClose Close;
        public event MyClear Clear;

        public delegate void MyKey(object sender, NumpadEventArgs e);
        public delegate void MyClose(object sender, RoutedEventArgs e);
        public delegate void MyClear(object sender, RoutedEventArgs e);

        public cylatroNumPad()
        {
            InitializeComponent();
            // The comma key shows the separator from cylatroLocalizer, so its key string follows that
            // setting.
            this.btnKomma.Content = cylatroLocalizer.GetNachKommaZeichen();
        }

        /// <summary>
        /// Collapsed rather than hidden, so the OK button also gives up its layout space.
        /// </summary>
        public void hideOkButton() {
            this.btnOK.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

        }

        private void myGridButtons_Click(object sender, RoutedEventArgs e)
        {
            Button bSource = e.Source as Button; 
            string c;
            c = (string)bSource.Content;

            // Dispatch goes by the button's label, not by which button it is, so relabelling a
            // button changes which event it raises.
            switch (c)
            {
                case "OK":
                    if (this.Close != null)
                        this.Close(sender, e);
                    break;

                case "C":
                    if (this.Clear != null)
                        this.Clear(sender, e);
                    break;

                default:
                    if (this.Key != null)
                        this.Key(sender, new NumpadEventArgs() { Key=c});
                    break;
            }
        }
    }
}
