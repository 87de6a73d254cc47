/*
 * Shows an editing form for one delivery address. The constructor fills the labels with localized
 * texts, copies the address fields into text boxes, and loads the countries into a combo box,
 * preselecting the one whose ISO code matches the address. Saving copies the text boxes back onto
 * the same address object, sets the country only when one is selected, persists the object,
 * reports success and closes the overlay. Cancelling closes the overlay without copying anything
 * back.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using WMS;
using WMS.Controls;
using WMS.Core;
using prireTec.classes.solsaTec;
using prireTec;
using System.ComponentModel.DataAnnotations;

#endregion

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaction logic for AdresseBearbeiten.xaml
    /// </summary>
    public partial class AdresseBearbeiten : BaseView
    {
        /// <summary>
        /// Looked up through getFehlertext on every read; the value is not cached.
        /// </summary>
        public string cTitleText { get { return GlobalWMS.Instance.getFehlertext(203000559); } }

        /// <summary>
        /// The address passed to the constructor; it receives the edited values only in
        /// btSpeichern_Click.
        /// </summary>
        private cylatroLieferadresse oLieferadresse;

        public AdresseBearbeiten(MainView oMain, cylatroLieferadresse oLieferadresse)
            : base(oMain)
        {
            this.InitializeComponent();
            // Label captions come from getFehlertext by numeric text ID, so they follow the
            // configured language rather than fixed XAML text.
            lAZusatz.Text = GlobalWMS.Instance.getFehlertext(203000600);
            lAnrede.Text = GlobalWMS.Instance.getFehlertext(203000601);
            lBundesland.Text = GlobalWMS.Instance.getFehlertext(203000602);
            lEmail.Text = GlobalWMS.Instance.getFehlertext(203000603);
            lFZusatz.Text = GlobalWMS.Instance.getFehlertext(203000604);
            lFax.Text = GlobalWMS.Instance.getFehlertext(203000605);
            lFirma.Text = GlobalWMS.Instance.getFehlertext(203000606);
            lLand.Text = GlobalWMS.Instance.getFehlertext(203000608);
            lMobil.Text = GlobalWMS.Instance.getFehlertext(203000609);
            lName.Text = GlobalWMS.Instance.getFehlertext(203000610);
            lOrt.Text = GlobalWMS.Instance.getFehlertext(203000611);
            lPLZ.Text = GlobalWMS.Instance.getFehlertext(203000612);
            lStrasse.Text = GlobalWMS.Instance.getFehlertext(203000613);
            lTelefon.Text = GlobalWMS.Instance.getFehlertext(203000614);
            lTitel.Text = GlobalWMS.Instance.getFehlertext(203000615);
            lVorname.Text = GlobalWMS.Instance.getFehlertext(203000616);

            // The text boxes hold copies of the current values, so typing does not change the
            // address until it is saved.
            tbAZusatz.Text = oLieferadresse.cAdressZusatz;
            tbAnrede.Text = oLieferadresse.cAnrede;
            tbBundesland.Text = oLieferadresse.cBundesland;
            tbEmail.Text = oLieferadresse.cMail;
            tbFZusatz.Text = oLieferadresse.cZusatz;
            tbFax.Text = oLieferadresse.cFax;
            tbFirma.Text = oLieferadresse.cFirma;
            tbMobil.Text = oLieferadresse.cMobil;
            tbName.Text = oLieferadresse.cName;
            tbOrt.Text = oLieferadresse.cOrt;
            tbPLZ.Text = oLieferadresse.cPLZ;
            tbStrasse.Text = oLieferadresse.cStrasse;
            tbTelefon.Text = oLieferadresse.cTel;
            tbTitel.Text = oLieferadresse.cTitel;
            tbVorname.Text = oLieferadresse.cVorname;

            // Kept so the save handler can write back onto the same instance the caller passed in.
            this.oLieferadresse = oLieferadresse;

            List<ComboBoxItem> lLaender = new List<ComboBoxItem>();

            cylatroLandList ojtlLandList = new cylatroLandList();
            // All rows of tland are read, sorted by cName, so the combo box lists countries
            // alphabetically.
            ojtlLandList.fillListFromDB("SELECT * FROM tland order by cName", MissingPropertiesMode.Ignore);

            // Each item displays the country name and carries its ISO code as Value, which is
            // compared and written back as cISO.
            lLaender.AddRange(ojtlLandList.Select(oLand => new ComboBoxItem(oLand.cName, oLand.cISO)));

            foreach (ComboBoxItem oItem in lLaender)
            {
                cbLand.Items.Add(oItem);

                // If several countries share the address's ISO code, the last one added stays
                // selected. If none match, the selection is left as it was.
                if (oItem.Value == oLieferadresse.cISO)
                {
                    cbLand.SelectedIndex = cbLand.Items.IndexOf(oItem);
                }
            }
        }

        /// <summary>
        /// The address object is untouched because edits live only in the text boxes.
        /// </summary>
        private void btAbbrechen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.HideOverlay(false);
        }

        private void btSpeichern_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            oLieferadresse.cAdressZusatz = tbAZusatz.Text;
            oLieferadresse.cAnrede = tbAnrede.Text;
            oLieferadresse.cBundesland = tbBundesland.Text;
            oLieferadresse.cMail = tbEmail.Text;
            oLieferadresse.cZusatz = tbFZusatz.Text;
            oLieferadresse.cFax = tbFax.Text;
            oLieferadresse.cFirma = tbFirma.Text;
            oLieferadresse.cMobil = tbMobil.Text;
            oLieferadresse.cName = tbName.Text;
            oLieferadresse.cOrt = tbOrt.Text;
            oLieferadresse.cPLZ = tbPLZ.Text;
            oLieferadresse.cStrasse = tbStrasse.Text;
            oLieferadresse.cTel = tbTelefon.Text;
            oLieferadresse.cTitel = tbTitel.Text;
            oLieferadresse.cVorname = tbVorname.Text;
            // If no country is selected, cISO keeps its previous value instead of being cleared.
            ComboBoxItem oSelectedLand = cbLand.SelectedItem as ComboBoxItem;
            if (oSelectedLand != null)
            {
                oLieferadresse.cISO = oSelectedLand.Value;
            }

            // Called only after every field has been assigned, so one save writes the whole edited
            // state.
            oLieferadresse.Save();

            // The success message is shown before the overlay is hidden.
            this.ShowMessage(string.Format("Ardesse erfolgreich gespeichert"), MessageType.Success, false);
            this.HideOverlay(false);
        }
    }
}
