/*
 * Modal selection dialog: InitControl fills it with rows grouped by one column's value, and the OK
 * button, a double click on a row or Tab or Return in the entry box choose the result. The chosen
 * value is left in the public cValue field before the dialog closes. The back and option buttons
 * close it with cValue empty. The mode passed to InitControl decides whether a selected row or
 * typed text is used; btOk.Tag is true when OK closed the dialog and false when OK had nothing to
 * return.
 */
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
        /// <summary>
        /// Write-only; the value is passed straight to the entry box.
        /// </summary>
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

        

        /// <summary>
        /// Set by InitControl and read by the OK and double-click handlers to decide whether a
        /// selected row may be taken.
        /// </summary>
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

        /// <summary>
        /// Fills the dialog: its title and two lines of text, the rows of <paramref name="lObjekte"/> grouped by the value of
        /// <paramref name="cSpalte"/> (the value a choice gives, cValue), the entry box with <paramref name="cVorgabe"/>
        /// (shown only with <paramref name="bEingabe"/>) and the buttons' texts (an empty text keeps a button's own; the
        /// option button shows only with a text of its own).
        /// </summary>
        public void InitControl(ControlMode eMode, System.Collections.Generic.IEnumerable<cylatroObject> lObjekte, string cSpalte, string cTitel, string cInhalt,
            string cInhalt2, string cVorgabe, string cZurueck, string cOk, string cOpt1, bool bEingabe)
        {
            this.oAktivMode = eMode;
            this.tbTitle.Text = cTitel;
            this.tbInhalt.Text = cInhalt;
            this.tbInhalt2.Text = cInhalt2;
            this.tbItem.Text = cVorgabe ?? "";
            this.tbItem.Visibility = bEingabe ? Visibility.Visible : Visibility.Collapsed;
            if (!string.IsNullOrEmpty(cZurueck))
                this.btZurück.Text = cZurueck;
            if (!string.IsNullOrEmpty(cOk))
                this.btOk.Text = cOk;
            this.btOpt1.Text = cOpt1 ?? "";
            this.btOpt1.Visibility = string.IsNullOrEmpty(cOpt1) ? Visibility.Collapsed : Visibility.Visible;

            // Materialises the rows once, so the virtual property is added to the same objects
            // that are then grouped.
            var lZeilen = lObjekte.ToList();
            foreach (cylatroObject oZeile in lZeilen)
                oZeile.AddVirtualProperty("cValue", oZeile.GetStringOrDefault(cSpalte, ""));
            this.lvItems.ItemsSource = lZeilen.GroupBy(oZeile => oZeile.GetStringOrDefault("cValue", "")).ToList();
        }

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            this.btOk.Tag = true;

            // Only in StringAuswahl mode with exactly one selected group; every row of a group
            // shares the same value, so the first row supplies it.
            if (this.lvItems.SelectedItems.Count == 1 && this.oAktivMode == ControlMode.StringAuswahl)
            {
                
                var oItem = ((IGrouping<string, cylatroObject>)this.lvItems.SelectedItem).First();
                this.cValue = oItem.GetStringOrDefault("cValue", null);
                if(this.tbItem.Text.Length >0)
                {
                    this.tbItem.Text = "";
                }
                this.Close();
            }
            else if (this.oAktivMode == ControlMode.MultiSpaltenAnzeige)
            {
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
                // Nothing to return, so the dialog stays open and Tag marks that OK did not close
                // it.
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
            // Typed text is accepted only if its trimmed form equals the value of some group, e.g.
            // " A " matches group "A"; otherwise the box is cleared and the dialog stays open; an
            // empty box does nothing.
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (this.tbItem.Text.Length > 0)
                {
                    bool found = false;
                    // Relies on the grouped items set as ItemsSource by InitControl.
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

        private void btZurück_Click(object sender, RoutedEventArgs e)
        {
            // Back and the option button both leave cValue empty, so a caller cannot tell them
            // apart by cValue alone.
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
