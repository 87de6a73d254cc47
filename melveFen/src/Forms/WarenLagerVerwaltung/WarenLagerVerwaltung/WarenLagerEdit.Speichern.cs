/*
 * Validates the edit form's input, copies it into the warehouse record, its fulfillment-provider
 * record and its options, and writes them to the database. Speichern reads the controls in a fixed
 * order and returns false at the first licence or required-field check that fails. The storage
 * type picked in cmbLagerTyp sets nFulfillment and nLagerplatzVerwaltung, and those two flags
 * decide which of the provider, dimension and options blocks run and get saved.
 * OeffneKorrekturbuchungen opens the correction-booking dialog modally and refreshes the list once
 * it closes.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using eus4fsUra60Dryv9b2;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using talteNor;
using melveFen.Classes.License;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit
    {

        #region Methoden

        #region StandardMethoden

        /// <summary>
        /// Übernimmt die Eingaben der Oberfläche in das Lager und speichert es
        /// </summary>
        private bool Speichern()
        {
            var selectedItem = (cylatroComboBoxFilterItem)cmbLagerTyp.SelectedItem;
            // Blocks only the one storage type compared here when APP_WMS is missing; the other
            // types pass this check without that licence.
            if (!Handler.HasLicense(Config.Applications.APP_WMS) && (selectedItem.Value == eSTtrkpk2xnMmkLUTv.eHJNYN113(1722844)))
            {
                cylatroMessageBox.ShowUserMessageBox(eSTtrkpk2xnMmkLUTv.eHJNYN113(1722854), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723404), "");
                return false;
            }

            // A new warehouse (key 0) gets its delivery priority here, before any validation. A
            // save that fails further down still leaves this priority set on warenlager.
            if (warenlager.kWarenLager == 0)
            {
                warenlager.nAuslieferungsPrio = cylatroWarenlager.nextAuslieferungsPrio();
            }

            // Name and code are each checked and then copied, so an empty name stops the save
            // before cKuerzel is touched.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723456), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cName = txtName.Text;

            if (string.IsNullOrEmpty(txtKuerzel.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723516), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            warenlager.cKuerzel = txtKuerzel.Text;

            // Optional text fields are copied only when non-empty, so clearing the description box
            // keeps whatever cBeschreibung already held. The phone, fax, e-mail, department and
            // federal-state boxes below follow the same rule.
            if (!string.IsNullOrEmpty(txtBeschreibung.Text))
            {
                warenlager.cBeschreibung = txtBeschreibung.Text;
            }

            // Both flags are reset before the type is mapped. If the selected value matches none
            // of the four comparisons, both stay 0, and neither the fulfillment block nor the
            // dimension block below runs.
            warenlager.nLagerplatzVerwaltung = 0;
            warenlager.nFulfillment = 0;

            var lagerTyp = selectedItem.Value;
            if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723580))
            {
                warenlager.nLagerplatzVerwaltung = 0;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723590))
            {
                warenlager.nFulfillment = 1;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723598))
            {
                warenlager.nLagerplatzVerwaltung = 1;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723608))
            {
                warenlager.nLagerplatzVerwaltung = 2;
            }

            if (warenlager.nFulfillment > 0)
            {

                selectedItem = (cylatroComboBoxFilterItem)cmbFulfillment.SelectedItem;
                // Only storage types that set nFulfillment reach this block. The fulfillment combo
                // chooses mode 2 with provider key 1 and an optional user from cmbUser, or mode 1
                // with provider key 0. Mode 1 also forces nLagerplatzVerwaltung back to 0.
                if (selectedItem.Name == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723620))
                {
                    warenlager.nFulfillment = 2;
                    fulfillmentDienstleister.kFulfillmentDienstleister = 1;

                    if (cmbUser.SelectedItem != null)
                    {
                        warenlager.kUser = ((miroDex)((cylatroComboBoxFilterItem)cmbUser.SelectedItem).ValueObject).kUser;
                    }
                }
                else
                {
                    warenlager.nFulfillment = 1;
                    warenlager.nLagerplatzVerwaltung = 0;
                    fulfillmentDienstleister.kFulfillmentDienstleister = 0;
                }

                // Delivery-note and fulfillment-document flags are stored as 1 or 0. The two form
                // keys come from the fields kFormular and kFormular_Beleg, not from controls read
                // here.
                fulfillmentDienstleister.nDruckLieferschein = chkDruckLieferschein.Checked ? 1 : 0;
                fulfillmentDienstleister.nFaxLieferschein = chkFaxLieferschein.Checked ? 1 : 0;
                fulfillmentDienstleister.nMailLieferschein = chkMailLieferschein.Checked ? 1 : 0;
                fulfillmentDienstleister.LieferscheinFormular = kFormular;

                fulfillmentDienstleister.nDruckFF = chkDruckFF.Checked ? 1 : 0;
                fulfillmentDienstleister.nFaxFF = chkFaxFF.Checked ? 1 : 0;
                fulfillmentDienstleister.nMailFF = chkMailFF.Checked ? 1 : 0;
                fulfillmentDienstleister.FulfillmentFormular = kFormular_Beleg;
            }
            else if (warenlager.nLagerplatzVerwaltung > 0)
            {
                // Counts the ticked dimension boxes without regard to which ones they are. Ticking
                // chkDimension1 and chkDimension3, for example, gives iDimension 2, so dimensions
                // 1 and 2 are filled from their controls and 3 to 5 are reset.
                var iDimension = 0;

                if (chkDimension1.Checked) iDimension++;
                if (chkDimension2.Checked) iDimension++;
                if (chkDimension3.Checked) iDimension++;
                if (chkDimension4.Checked) iDimension++;
                if (chkDimension5.Checked) iDimension++;
                if (iDimension >= 1)
                {
                    selectedItem = (cylatroComboBoxFilterItem)cmbnDimension1Name.SelectedItem;
                    warenlager.cDimension1Name = selectedItem.Name;
                    warenlager.cDimension1Trennzeichen = edtDimension1Trennzeichen.Text;
                    warenlager.nDimension1Laenge = (int)edtDimension1Laenge.Value;
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension1Typ.SelectedItem;

                    int iVal;
                    // A type value that does not parse leaves iVal at 0, and 0 is stored as the
                    // dimension type.
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension1Typ = iVal;
                }
                else
                {
                    // An unused dimension is reset through warenlager.set with a pair of strings
                    // from eHJNYN113. The same pattern repeats for dimensions 2 to 5.
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723636), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723670));
                }

                if (iDimension >= 2)
                {
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension2Name.SelectedItem;
                    warenlager.cDimension2Name = selectedItem.Name;
                    warenlager.cDimension2Trennzeichen = edtDimension2Trennzeichen.Text;
                    warenlager.nDimension2Laenge = (int)edtDimension2Laenge.Value;
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension2Typ.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension2Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723686), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723720));
                }

                if (iDimension >= 3)
                {
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension3Name.SelectedItem;
                    warenlager.cDimension3Name = selectedItem.Name;
                    warenlager.cDimension3Trennzeichen = edtDimension3Trennzeichen.Text;
                    warenlager.nDimension3Laenge = (int)edtDimension3Laenge.Value;
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension3Typ.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension3Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723736), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723770));
                }

                if (iDimension >= 4)
                {
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension4Name.SelectedItem;
                    warenlager.cDimension4Name = selectedItem.Name;
                    warenlager.cDimension4Trennzeichen = edtDimension4Trennzeichen.Text;
                    warenlager.nDimension4Laenge = (int)edtDimension4Laenge.Value;
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension4Typ.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension4Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723786), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723820));
                }

                if (iDimension >= 5)
                {
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension5Name.SelectedItem;
                    warenlager.cDimension5Name = selectedItem.Name;
                    warenlager.cDimension5Trennzeichen = edtDimension5Trennzeichen.Text;
                    warenlager.nDimension5Laenge = (int)edtDimension5Laenge.Value;
                    selectedItem = (cylatroComboBoxFilterItem)cmbDimension5Typ.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension5Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723836), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723870));
                }
            }

            warenlager.cAnsprechpartnerAnrede = txtVorname.Text;
            warenlager.cAnsprechpartnerVorname = txtVorname2.Text;
            warenlager.cAnsprechpartnerName = txtName2.Text;

            if (!string.IsNullOrEmpty(txtTelefon.Text))
            {
                warenlager.cAnsprechpartnerTel = txtTelefon.Text;
            }

            if (!string.IsNullOrEmpty(txtTelefax.Text))
            {
                warenlager.cAnsprechpartnerFax = txtTelefax.Text;
            }

            if (!string.IsNullOrEmpty(txtEmail.Text))
            {
                warenlager.cAnsprechpartnerEMail = txtEmail.Text;
            }

            if (!string.IsNullOrEmpty(txtAbteilung.Text))
            {
                warenlager.cAnsprechpartnerAbteilung = txtAbteilung.Text;
            }


            // Street, city and postcode are required and checked in that order. Name, code, type,
            // dimensions and contact fields have already been written to warenlager by now, so a
            // false return here leaves that object partly updated.
            if (string.IsNullOrEmpty(txtStrasse.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723886), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cStrasse = txtStrasse.Text;

            if (string.IsNullOrEmpty(txtOrt.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723998), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cOrt = txtOrt.Text;

            if (string.IsNullOrEmpty(txtPLZ.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1724104), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cPLZ = txtPLZ.Text;

            if (!string.IsNullOrEmpty(txtBundesland.Text))
            {
                warenlager.cBundesland = txtBundesland.Text;
            }

            selectedItem = (cylatroComboBoxFilterItem)cmbLand.SelectedItem;
            warenlager.cLand = selectedItem.Name;

            warenlager.kFirma = cmbWarenlagerFirma.SelectedPKInteger;

            warenlager.Optionen.nUseScannerImWE = chkmanuelleMengeErlauben.Checked ? 1 : 0;
            // nBesondereWEPlaetze holds the integer of a Platzarten value: EingangAusgang when
            // ticked, Keine otherwise.
            warenlager.Optionen.nBesondereWEPlaetze = (int)(chkBesondererWEPlatz.Checked ? cylatroWarenlageroptionen.Platzarten.EingangAusgang : cylatroWarenlageroptionen.Platzarten.Keine);
            warenlager.Optionen.nWENeuenArtikelAnlegen = chkNichtZugeordneteArtikelInArtikelanlegen.Checked ? 1 : 0;
            warenlager.Optionen.nWEOffeneBestellungsmengenZeigen = chkOffeneBestellungsmengenZeigen.Checked ? 1 : 0;
            warenlager.Optionen.nLagerKleinerNullImWESetzen = chklagerkleinernullimwesetzen.Checked ? 1 : 0;
            warenlager.Optionen.nAbgelaufenesMHDNichtEinbuchen = chkmhdBeim.Checked ? 1 : 0;
            warenlager.Optionen.istKeineLiefNachfrage = chklieferantenNachfrage.Checked;
            warenlager.Optionen.nWEMengeInArtField = chkAnzahlAuseckigerKlammer.Checked ? 1 : 0;
            warenlager.Optionen.nRollendeKommissionierung = chkRollendeKommissionierung.Checked ? 1 : 0;
            warenlager.Optionen.nVersandboxenProzess = chkVersandbox.Checked ? 1 : 0;
            // Dependent options are saved as 1 only when their box is both ticked and enabled. The
            // CheckedChanged handlers disable boxes without unticking them, so a box left ticked
            // while disabled, such as chkDirektAuslagerung with chkVersandbox cleared, is stored
            // as 0.
            warenlager.Optionen.nVersandboxenProzessmitRoKo = (chkVersandboxenMitRollendeKommi.Checked && chkVersandboxenMitRollendeKommi.Enabled) ? 1 : 0;
            warenlager.Optionen.nScanInMehrereArtikel = (chkMehrereArtikelInAuftragBoxScannen.Checked && chkMehrereArtikelInAuftragBoxScannen.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWE = (chkDirektAuslagerung.Checked && chkDirektAuslagerung.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen = (chkDirektAuslagerungLeereBoxenBelegen.Checked && chkDirektAuslagerungLeereBoxenBelegen.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf = (chkScanInMehrereBoxen.Checked && chkScanInMehrereBoxen.Enabled) ? 1 : 0;
            warenlager.Optionen.nEazyShipping = chkEazyShipping.Checked ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessDirektDruck = (chkAuftragMitKuerzelDruckt.Checked && chkAuftragMitKuerzelDruckt.Enabled) ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessVersandartPflicht = (packplatzVersandartPflicht.Checked && packplatzVersandartPflicht.Enabled) ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessGewichtPflicht = (packplatzGewichtPflicht.Checked && packplatzGewichtPflicht.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWE1Artikel = (chkDirektAuslagerungAusWE.Checked && chkDirektAuslagerungAusWE.Enabled) ? 1 : 0;
            warenlager.Optionen.istWAVersandartScan = chkModulVersandartenUndIMEINummern.Checked;
            warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip = (chkEazyShipGanzeBestellung.Checked && chkEazyShipGanzeBestellung.Enabled) ? 1 : 0;
            warenlager.Optionen.nVerpackenMehrMengeErlaubt = (chkmehrmengeneigeben.Checked && chkmehrmengeneigeben.Enabled) ? 1 : 0;
            warenlager.Optionen.nChargen = chkChargenAktiv.Checked ? 1 : 0;
            warenlager.Optionen.nMHD = chkMHDAktiv.Checked ? 1 : 0;
            warenlager.Optionen.nVerpackenAnmerkung = chkanmerkungeigeben.Checked ? 1 : 0;
            warenlager.Optionen.nVerpackenBestellhinweis = chkbestellnummer.Checked ? 1 : 0;
            warenlager.Optionen.nPackHinweisVorVerpacken = chkhinweisvorverpacken.Checked ? 1 : 0;
            // Stores the raw trackbar value; intervalTrackBarValueChanged shows this same value
            // with a " min" suffix.
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent = edtBoxenBelegenProzentFrei.Value;
            // The inbound bin and the new-article category are set only when their combo shows
            // text; an empty combo leaves the previous key in place. The key is parsed from the
            // selected item's Value.
            if (!string.IsNullOrEmpty(cmbLagerplatzEingang.Text))
            {
                warenlager.Optionen.kWarenLagerPlatzEingang = int.Parse(((cylatroComboBoxFilterItem)cmbLagerplatzEingang.SelectedItem).Value);
            }

            if (!string.IsNullOrEmpty(cmbKategorieNeuerArtikel.Text))
            {
                warenlager.Optionen.kKategorieNeuerArtikel = int.Parse(((cylatroComboBoxFilterItem)cmbKategorieNeuerArtikel.SelectedItem).Value);
            }

            // With aRNd2CKU6xJ ticked, nUeberlieferung becomes 0 and nUeberlieferungNachfragen
            // keeps its old value. Unticked, nUeberlieferung becomes 1 and the ask flag comes from
            // rbuArticleOverdeliveryAsk.
            if (!aRNd2CKU6xJ.Checked)
            {
                warenlager.Optionen.nUeberlieferung = 1;
                warenlager.Optionen.nUeberlieferungNachfragen = rbuArticleOverdeliveryAsk.Checked ? 1 : 0;
            }
            else
            {
                warenlager.Optionen.nUeberlieferung = 0;
            }

            warenlager.Optionen.istMengeBestaetigen = chkbestaetigen.Checked;
            warenlager.Optionen.nPickenOhneScan = chkPickenOhneScan.Checked ? 1 : 0;

            // The warehouse row is written before the provider and options. FilledFromDB selects
            // updateInDB for a loaded record and saveInDB for a new one.
            if (warenlager.FilledFromDB)
            {
                warenlager.updateInDB();
            }
            else
            {
                warenlager.saveInDB();
            }

            if (warenlager.nFulfillment > 0)
            {
                if (fulfillmentDienstleister.FilledFromDB)
                {
                    fulfillmentDienstleister.updateInDB();
                }
                else
                {
                    // A new provider record takes kWarenLager from warenlager only after the
                    // warehouse save above, which is why this block runs second.
                    fulfillmentDienstleister.kWarenLager = warenlager.kWarenLager;
                    fulfillmentDienstleister.insertInDB();
                }
            }
            else
            {
                // For non-fulfillment types, the provider record for this warehouse is loaded. It
                // is deleted only if it exists (kWarenLager above 0) and has provider key 0; a
                // record with any other provider key is kept.
                var fList = new cylatroWarenlagerfulfillmentdienstleister(warenlager.kWarenLager);
                if (fList.kWarenLager > 0 && fList.kFulfillmentDienstleister == 0)
                {
                    fList.deleteInDB();
                }
            }

            // The options collected above are written only when nLagerplatzVerwaltung is above 0.
            // For other types the assignments stay on the in-memory Optionen object and are not
            // saved here.
            if (warenlager.nLagerplatzVerwaltung > 0)
            {
                if (!warenlager.Optionen.FilledFromDB)
                {
                    warenlager.Optionen.insertInDB();
                }
                else
                {
                    warenlager.Optionen.updateInDB();
                }
            }



            // Adds one queue record for each entry of drameTorList, using that entry's kShop. This
            // happens on every save that gets this far.
            var sList = new drameTorList();
            sList.getAllObjects();
            foreach (drameTor jds in sList)
            {
                cylatroGlobalsqueue.createNewRecord(jds.kShop, 1,
                    eSTtrkpk2xnMmkLUTv.eHJNYN113(1724210), 0, null, true);
            }


            // Every bin of the warehouse except Box bins takes its Gesperrt flag from chkGesperrt
            // and is updated one at a time. Box bins keep their own state.
            foreach(cylatroWarenlagerplatz p in warenlager.WarenlagerPlaetze)
            {
                if (p.kWarenLagerPlatzTyp != cylatroWarenlagerplatz.Platztyp.Box)
                {
                    p.Gesperrt = chkGesperrt.Checked;
                    p.updateInDB();
                }
            }

            // true is returned only after all writes above. Every false return comes from a check
            // that runs before any database write.
            return true;
        }

        /// <summary>
        /// Opens the correction-booking dialog. With the default 0 no article is preset; any
        /// positive kArtikel is passed on to the dialog.
        /// </summary>
        private void OeffneKorrekturbuchungen(int kArtikel = 0)
        {
            var korrekturbuchungen = new Korrekturbuchungen();
            if (kArtikel > 0)
            {
                korrekturbuchungen.kArtikel = kArtikel;
            }

            // ShowDialog blocks until the dialog closes, so Dispose and the refresh of aW5d2k9yGiI
            // run only after any bookings made in it.
            korrekturbuchungen.ShowDialog();
            korrekturbuchungen.Dispose();
            aW5d2k9yGiI.refreshData(false);
        }

        #endregion

        #endregion
    }
}
