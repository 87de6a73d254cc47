using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using prireTec;
namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for cylatroSelectFromListviewControl.xaml
    /// </summary>
    public partial class cylatroSelectFromListviewControl : ModalUserControl
    {
        public string cValue;
        public bool IsDate
        {
            set{
                this.tbItem.IsDate=value;
            }
        }
        public enum ControlMode
        {
            StringAuswahl,
            MultiSpaltenAnzeige

        }

        

        private ControlMode oAktivMode;

        public void disableByPermissionOkButton()
        {
            this.btOk.PermissionNeeded = true;
        }
        public void disableByPermissionOpt1Button()
        {
            this.btOpt1.PermissionNeeded = true;
        }
        
        public cylatroSelectFromListviewControl()
        {
            InitializeComponent();

            this.InitialFocus = this.tbItem;
        }

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            // Tag stays true whenever the control closes through OK, and is reset to false only
            // when nothing could be taken.
            this.btOk.Tag = true;

            // Only a single selection in StringAuswahl mode takes the list value; otherwise the
            // typed text is used, if there is any.
            if (this.lvItems.SelectedItems.Count == 1 && this.oAktivMode == ControlMode.StringAuswahl)
            {
                
                // Each list row is a group; the value is read from its first element.
                var oItem = ((IGrouping<string, cylatroObject>)this.lvItems.SelectedItem).First();
                this.cValue = oItem.GetStringOrDefault("cValue", null);
                if(this.tbItem.Text.Length >0)
                {
                    // The text box is cleared so a typed entry does not linger after a list pick.
                    this.tbItem.Text = "";
                }
                this.Close();
            }
            else if (this.oAktivMode == ControlMode.MultiSpaltenAnzeige)
            {
                // MultiSpaltenAnzeige only displays columns, so OK just dismisses it with an empty
                // value.
                this.cValue = "";
                this.Close();
            }
            else if (this.tbItem.Text.Length > 0)
            {
                this.cValue = this.tbItem.Text;
                this.Close();
            }
            else
            {
                this.btOk.Tag = false;
            }
        }

        private void lvItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.lvItems.SelectedItems.Count == 1 && this.oAktivMode == ControlMode.StringAuswahl)
            {
                var oItem = ((IGrouping<string, cylatroObject>)this.lvItems.SelectedItem).First();
                this.cValue = oItem.GetStringOrDefault("cValue", null);
                this.Close();
            }
        }

        private void tbItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (this.tbItem.Text.Length > 0)
                {
                    bool found = false;
                    // Typed text is accepted only if it matches the cValue of some listed group
                    // after trimming; a non-match empties the box instead of closing.
                    foreach (IGrouping<string, cylatroObject> item in this.lvItems.ItemsSource)
                    {
                        var facts = item.First().GetStringOrDefault("cValue", null);
                        if (facts== this.tbItem.Text.Trim())
                        {
                            found = true;
                        }
                    }
                    
                    if (found)
                    {
                        this.cValue = this.tbItem.Text.Trim();
                        this.Close();
                    }
                    else
                    {
                        this.tbItem.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Zurück and Opt1 both close with an empty cValue, the same as a dismissal.
        /// </summary>
        private void btZurück_Click(object sender, RoutedEventArgs e)
        {
            this.cValue = "";
            this.Close();
        }

        private void btOpt1_Click(object sender, RoutedEventArgs e)
        {
            this.cValue = "";
            this.Close();
        }
    }
}
