/*
 * Edits the type and data-exchange settings of one warehouse record, chosen by the key passed to
 * the constructor. The constructor fills the type combo and the four yes/no combos. Changing the
 * type locks or unlocks the Lagerbuch checkbox. The OK handler reads every control, writes the
 * values onto a dbWarenLager record and calls update before it closes the dialog. The four
 * exchange sections (orders, deliveries, infeed, inventory) each set their own enable flag but
 * share the shipping, interval and Kürzel fields, so among the checked sections the last one in
 * that order decides those values.
 */
using System;
using System.Windows.Forms;
using EazyTools;
using eve;
using talteNorWPF;
using cynoFen.buildSelect.classes;
using cynoFen.classes;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerTypEditieren : privaNix.cylatroDialog
    {
        /// <summary>
        /// Key of the warehouse being edited; ok_Click uses it as the key for both set and select.
        /// </summary>
        private string _kLager;

        public WarenLagerTypEditieren(string kLager)
        {
            // This must run before the init calls, because the combo fields are only assigned
            // inside InitializeComponent and are null until then.
            InitializeComponent();
            _kLager = kLager;

            //initialisieren der Comboboxen
            cylatroComboBoxOrderTypes.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.order_type);
            cylatroComboBoxOrderShipping.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.yes_no);
            cylatroComboBoxOrderDelivery.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.yes_no);
            cylatroComboBoxOrderInfeed.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.yes_no);
            cylatroComboBoxOrderInventory.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.yes_no);
        }

        private void cylatroComboBoxOrderTypes_SelectedIndexChanged(object c, EventArgs e)
        {
            talteNor.cylatroComboBoxItemAmazon item = (talteNor.cylatroComboBoxItemAmazon)cylatroComboBoxOrderTypes.SelectedItem;
            // The check compares only the start of the displayed text. Choosing a Lieferlager
            // forces the box checked and locks it, so ok_Click stores 0 in cLagerbuch_BF_Kauf.
            if (item.Text.StartsWith(talteNor.cylatroComboBoxAmazon.selectType.lieferlager.getText()))
            {
                //Beim Selektieren vom Lieferlager darf "Lagerbuch BF-Bestelung" nicht gesetzt sein
                checkBoxLagerbuchBF.Checked = true;
                checkBoxLagerbuchBF.Enabled = false;
            }
            else
            {
                // Other types only unlock the box. A checked state left over from an earlier
                // Lieferlager selection stays until the user changes it.
                checkBoxLagerbuchBF.Enabled = true;
            }
        }

        private void cancel_Click(object c, EventArgs e)
        {
            // Abort lets the caller tell a cancel apart from OK, because ok_Click closes without
            // setting DialogResult.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        private void ok_Click(object c, EventArgs e)
        {
            string typBearbeiter = cylatroComboBoxOrderTypes.SelectedItem.ToString();

            // A type whose text starts with BtoB is stored as the Verkauf value. Any other type is
            // stored as the item's text unchanged.
            if (typBearbeiter.StartsWith(talteNor.cylatroComboBoxAmazon.selectType.BtoB))
            {
                typBearbeiter = talteNor.cylatroComboBoxAmazon.selectType.Verkauf;
            }
            
            int roundingDown=0, roundingUp=0;
            // Because of the else-if, at most one rounding flag becomes 1. For example, a type
            // starting with roundingDown gives Abrunden=1 and Aufrunden=0, and a type matching
            // neither prefix leaves both at 0.
            if(cylatroComboBoxOrderTypes.SelectedItem.ToString().StartsWith(talteNor.cylatroComboBoxAmazon.selectType.roundingDown))
            {
                roundingDown=1;
            }
            else if(cylatroComboBoxOrderTypes.SelectedItem.ToString().StartsWith(talteNor.cylatroComboBoxAmazon.selectType.roundingUp))
            {
                roundingUp=1;
            }

            //Lager auswählen
            dbWarenLager lager = new dbWarenLager();
            
            // The key field is assigned first, then select is called with the same key. Every
            // later set call applies to this record.
            lager.set(DBHelp.get(DBHelp.tableWarenLager.kLager), _kLager);
            lager.select(DBHelp.get(DBHelp.tableWarenLager.kLager), _kLager);
            
            lager.set(DBHelp.get(DBHelp.tableWarenLager.cTyp), typBearbeiter);
            lager.set(DBHelp.get(DBHelp.tableWarenLager.kPlattformVersandRunden_Aufrunden), roundingUp);
            lager.set(DBHelp.get(DBHelp.tableWarenLager.kPlattformVersandRunden_Abrunden), roundingDown);

            // The stored value is the inverse of the box: checked ("kein Lagerbuch") stores 0 and
            // unchecked stores 1.
            if(checkBoxLagerbuchBF.Checked)
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cLagerbuch_BF_Kauf), 0);
            }
            else
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cLagerbuch_BF_Kauf), 1);
            }
            
            if(checkBoxOrder.Checked)
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bDatenUebernahmeVonB2B), 1);
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cURLOrder), textBoxOrderUrl.Text);
                // Unlike the type checks, this compares the full text for equality with the yes
                // value, not a prefix.
                if(cylatroComboBoxOrderShipping.SelectedItem.ToString()==talteNor.cylatroComboBoxAmazon.selectType.yes)
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 1);
                }
                else
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 0);
                }
                // The interval comes from the NumericUpDown, which the designer limits to 1
                // through 10, and is stored as a string such as "5".
                lager.set(DBHelp.get(DBHelp.tableWarenLager.iIntervallMinuten), iUpDownOrderInterval.Value.ToString());
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cKundennummer), textBoxOrderKundennummer.Text);
            }
            else
            {
                // An unchecked section only clears its flag. Its URL, Kürzel, interval and
                // shipping values are not written here.
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bDatenUebernahmeVonB2B), 0);
            }

            // This uses the same pattern as the order section. If both are checked, the values
            // here overwrite the shipping, interval and Kürzel written above.
            if(checkBoxDelivery.Checked)
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bUploadInB2B), 1);
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cURLIncoming), textBoxDeliveryUrl.Text);
                if(cylatroComboBoxOrderDelivery.SelectedItem.ToString()==talteNor.cylatroComboBoxAmazon.selectType.yes)
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 1);
                }
                else
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 0);
                }
                lager.set(DBHelp.get(DBHelp.tableWarenLager.iIntervallMinuten), iUpDownOrderInterval.Value.ToString());
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cKundennummer), textBoxDeliveryKundennummer.Text);
            }
            else
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bUploadInB2B), 0);
            }

            // When checked, this section overwrites the shared fields again, after orders and
            // deliveries.
            if(checkBoxInfeed.Checked)
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bDatenUebernahmeVonB2B_ab), 1);
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cURLIncomingOrder), textBoxInfeedUrl.Text);
                if(cylatroComboBoxOrderInfeed.SelectedItem.ToString()==talteNor.cylatroComboBoxAmazon.selectType.yes)
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 1);
                }
                else
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 0);
                }
                lager.set(DBHelp.get(DBHelp.tableWarenLager.iIntervallMinuten), iUpDownOrderInterval.Value.ToString());
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cKundennummer), textBoxInfeedKundennummer.Text);
            }
            else
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bDatenUebernahmeVonB2B_ab), 0);
            }

            // This is the last section written, so when it is checked its shared values are the
            // ones that get stored.
            if(checkBoxInventory.Checked)
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bUebertragInventory), 1);
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cURLInventory), textBoxInventoryUrl.Text);
                if(cylatroComboBoxOrderInventory.SelectedItem.ToString()==talteNor.cylatroComboBoxAmazon.selectType.yes)
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 1);
                }
                else
                {
                    lager.set(DBHelp.get(DBHelp.tableWarenLager.bVersandUebernehmen), 0);
                }
                lager.set(DBHelp.get(DBHelp.tableWarenLager.iIntervallMinuten), iUpDownOrderInterval.Value.ToString());
                lager.set(DBHelp.get(DBHelp.tableWarenLager.cKundennummer), textBoxInventoryKundennummer.Text);
            }
            else
            {
                lager.set(DBHelp.get(DBHelp.tableWarenLager.bUebertragInventory), 0);
            }

            // It is called only after all set calls and just before update(false), so it sees the
            // fully assigned record.
            lager.nulleLeereFelder();
            lager.update(false);
            
            // The dialog closes without setting DialogResult, unlike cancel_Click.
            Close();
        }

        private void OnlyTwoCharaters(object c, EventArgs e)
        {
            TextBox box = (TextBox)c;
            // All four Kürzel boxes share this handler. Two characters are accepted; a third
            // clears the whole box, so "AB" stays but "ABC" becomes "".
            if (box.Text.Length > 2)
            {
                privaNix.cylatroMessageBox.Show(
                    "Es darf nur ein Buchstabe eingegeben werden!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                box.Text = "";
            }
        }

        private void button1_Click(object c, EventArgs e)
        {
            // The help button opens a fixed web page with Process.Start, which hands the URL to
            // the system's default handler.
            System.Diagnostics.Process.Start("https://shop.example/crmzentrale/faq_search/show/114");
        }
    }
}
