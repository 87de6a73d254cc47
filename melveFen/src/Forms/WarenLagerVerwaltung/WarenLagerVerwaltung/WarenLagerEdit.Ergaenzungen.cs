using System;
using System.Collections.Generic;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit
    {
        /// <summary>True while <see cref="OnShow"/> fills the dialog from the warehouse.</summary>
        private bool isLoad;

        /// <summary>The forms of the fulfilment order to choose from.</summary>
        private IList<cylatroFormular> GetAvailableFulfillForms()
        {
            return cbo_FormularBelegDataSource;
        }

        /// <summary>The delivery note forms to choose from.</summary>
        private IList<cylatroFormular> GetAvailableLSForms()
        {
            return cbo_FormularDataSource;
        }

        /// <summary>Selects the form of the fulfilment order.</summary>
        private void fillFormulare(cylatroFormular oFormular)
        {
            kFormular_Beleg = oFormular;
        }

        /// <summary>Selects the delivery note form.</summary>
        private void fillLSFormulare(cylatroFormular oFormular)
        {
            kFormular = oFormular;
        }

        /// <summary>
        /// The warehouse type changed: the fulfilment settings apply to a fulfilment warehouse only.
        /// </summary>
        private void Event_cboWarenlagertyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oTyp = cmbLagerTyp.SelectedItem as cylatroComboBoxFilterItem;
            grpFulfillment.Enabled = oTyp != null && oTyp.Value == "FF";
        }

        /// <summary>
        /// Opens the goods-in options of the stored warehouse (the first commit's option panels in their written dialog);
        /// a new warehouse has none before it is stored.
        /// </summary>
        private void wareneingangOptionenClick(object sender, EventArgs e)
        {
            if (warenlager.kWarenLager <= 0)
            {
                return;
            }

            using (var oDialog = new melveFen.Forms.Einstellungen.Lager.WarenLagerOptionenWareneingangDialog(warenlager))
            {
                oDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The footer's save button: saves the warehouse and closes the dialog with OK; while saving fails the dialog stays open.
        /// </summary>
        // Stand-in: the first commit's save handler is .WMSEinrichtung's OK_Clicked, out with the WMS wizard WizardWMS that .WMSEinrichtung opens; this runs its steps.
        private void speichernClick(object sender, EventArgs e)
        {
            var oButton = dialogFooter.getButton(privaNix.cylatroFooterType.ButtonRight);
            oButton.Enabled = false;
            if (Speichern())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }

            oButton.Enabled = true;
        }

        /// <summary>The footer's cancel button.</summary>
        // Stand-in: the first commit's cancel handler is .WMSEinrichtung's Cancel_Clicked (out with .WMSEinrichtung); this runs its steps.
        private void abbrechenClick(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        // Stand-in: prints the label of the article or bin through the output (List & Label), which does not run here.
        private void vnldYGcSx5X(int kSchluessel)
        {
        }
    }
}
