/*
 * Dialog for choosing a print template, either for delivery notes ("Lieferschein") or for shipping
 * labels to the customer ("Kunde"). The constructor fills the combo box and header for that
 * operation. The selection handler parses the chosen item's Value into DruckVorlage and sets the
 * two flags from its FormType. After the dialog closes with OK (print) or Abort (close), callers
 * read DruckVorlage, the flags and AbEtikett.
 */
using System;
using System.Windows.Forms;
using talteNor;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand
{
    public partial class LieferscheinverwaltungDruckVorlage : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Stays 0 until an item is selected; an item whose Value is not an integer also gives 0,
        /// because TryParse writes 0 on failure.
        /// </summary>
        public int DruckVorlage;
        public bool DruckVorlageLieferschein;
        public bool DruckVorlageAuftrag;

        public LieferscheinverwaltungDruckVorlage(string cOperation)
        {
            InitializeComponent();
            // Any other cOperation leaves the combo box uninitialised and the header at its
            // designer text.
            if (cOperation == "Lieferschein")
            {
                cmbDruckvorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlform,
                    cylatroDruckvorlage.VorlagenTypen.Undefiniert);

                cylatroDialogHeader1.Text = "Druckvorlage für Lieferschein wählen";
                cylatroDialogHeader1.Description = "Hier können Sie eine Druckvorlage für den Lieferschein wählen";
            }
            else if (cOperation == "Kunde")
            {
                cmbDruckvorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlformKunden,
                    cylatroDruckvorlage.VorlagenTypen.Undefiniert);

                cylatroDialogHeader1.Text = "Druckvorlage für Versandetikett zum Kunden wählen";
                cylatroDialogHeader1.Description = "Hier können Sie ein Versandetikett wählen";
            }
        }

        #region UI Events

        private void cylatroButtonExt1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void cylatroButtonExt2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Member functions

        private void cmbDruckvorlage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection falls back to the first entry; setting SelectedIndex raises this
            // handler again, so the nested call also does the parsing below.
            if (cmbDruckvorlage.SelectedIndex == -1 && cmbDruckvorlage.Items.Count > 0)
            {
                cmbDruckvorlage.SelectedIndex = 0;
            }

            if (cmbDruckvorlage.SelectedItem != null)
            {
                int.TryParse(((cylatroComboBoxItemAmazon)cmbDruckvorlage.SelectedItem).Value, out DruckVorlage);
            }

            cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)cmbDruckvorlage.SelectedItem;
            if (item == null)
            {
                return;
            }

            // FormType values other than 3 and 7 leave both flags as they were.
            if (item.FormType == 3)
            {
                DruckVorlageAuftrag = true;
                DruckVorlageLieferschein = false;
            }
            else if (item.FormType == 7)
            {
                DruckVorlageAuftrag = false;
                DruckVorlageLieferschein = true;
            }
        }

        #endregion
        #region Other

        public bool sindDruckVorlagenVorhanden()
        {
            return cmbDruckvorlage.Items.Count > 0;
        }

        public bool isNurEineDruckvorlageVorhanden()
        {
            // Calls the handler directly so that an empty selection is moved to the first item and
            // DruckVorlage is filled before it is tested.
            cmbDruckvorlage_SelectedIndexChanged(null, null);
            return cmbDruckvorlage.Items.Count == 1 && DruckVorlage > 0;
        }

        /// <summary>
        /// The NumericUpDown has a minimum of 1, so this value is at least 1.
        /// </summary>
        public int AbEtikett
        {
            get { return (int)nudAbEtikett.Value; }
        }

        #endregion
    }
}
