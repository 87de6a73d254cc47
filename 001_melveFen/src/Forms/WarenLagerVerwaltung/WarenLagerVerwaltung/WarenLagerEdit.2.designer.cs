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
            var selectedItem = (cylatroComboBoxFilterItem)H2AdbNtbNGB.SelectedItem;
            if (!Handler.HasLicense(Config.Applications.APP_WMS) && (selectedItem.Value == eSTtrkpk2xnMmkLUTv.eHJNYN113(1722844)))
            {
                cylatroMessageBox.ShowUserMessageBox(eSTtrkpk2xnMmkLUTv.eHJNYN113(1722854), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723404), "");
                return false;
            }

            if (warenlager.kWarenLager == 0)
            {
                warenlager.nAuslieferungsPrio = cylatroWarenlager.nextAuslieferungsPrio();
            }

            if (string.IsNullOrEmpty(cEJdbXCTG1I.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723456), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cName = cEJdbXCTG1I.Text;

            if (string.IsNullOrEmpty(fsMdbytRgxD.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723516), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            warenlager.cKuerzel = fsMdbytRgxD.Text;

            if (!string.IsNullOrEmpty(HlHdb91G2hW.Text))
            {
                warenlager.cBeschreibung = HlHdb91G2hW.Text;
            }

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

                selectedItem = (cylatroComboBoxFilterItem)UXddKpaAUq1.SelectedItem;
                if (selectedItem.Name == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723620))
                {
                    warenlager.nFulfillment = 2;
                    fulfillmentDienstleister.kFulfillmentDienstleister = 1;

                    if (myFdKcEdqSV.SelectedItem != null)
                    {
                        warenlager.kUser = ((miroDex)((cylatroComboBoxFilterItem)myFdKcEdqSV.SelectedItem).ValueObject).kUser;
                    }
                }
                else
                {
                    warenlager.nFulfillment = 1;
                    warenlager.nLagerplatzVerwaltung = 0;
                    fulfillmentDienstleister.kFulfillmentDienstleister = 0;
                }

                fulfillmentDienstleister.nDruckLieferschein = W3EdK31SfQn.Checked ? 1 : 0;
                fulfillmentDienstleister.nFaxLieferschein = asKdKQmJ5fX.Checked ? 1 : 0;
                fulfillmentDienstleister.nMailLieferschein = XX3dKFJtfHW.Checked ? 1 : 0;
                fulfillmentDienstleister.LieferscheinFormular = CY9dbjs9Xd8();

                fulfillmentDienstleister.nDruckFF = IupdKxO5u4Z.Checked ? 1 : 0;
                fulfillmentDienstleister.nFaxFF = gQQdKiokN4Z.Checked ? 1 : 0;
                fulfillmentDienstleister.nMailFF = vWydK52dQre.Checked ? 1 : 0;
                fulfillmentDienstleister.FulfillmentFormular = AVFdbIn5Qfd();
            }
            else if (warenlager.nLagerplatzVerwaltung > 0)
            {
                var iDimension = 0;

                if (Jr2dKUruy2k.Checked) iDimension++;
                if (UwNdKHiVcfN.Checked) iDimension++;
                if (QHRdKwfox7H.Checked) iDimension++;
                if (C00dKhQMiME.Checked) iDimension++;
                if (LRKdKtTpEvg.Checked) iDimension++;
                if (iDimension >= 1)
                {
                    selectedItem = (cylatroComboBoxFilterItem)LR4dKXhjSrZ.SelectedItem;
                    warenlager.cDimension1Name = selectedItem.Name;
                    warenlager.cDimension1Trennzeichen = oKfdKExZTFA.Text;
                    warenlager.nDimension1Laenge = (int)Dw6dKm7428t.Value;
                    selectedItem = (cylatroComboBoxFilterItem)HcPdKvMICtj.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension1Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723636), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723670));
                }

                if (iDimension >= 2)
                {
                    selectedItem = (cylatroComboBoxFilterItem)BU0dKq7bbEl.SelectedItem;
                    warenlager.cDimension2Name = selectedItem.Name;
                    warenlager.cDimension2Trennzeichen = vgFdKVx7nQK.Text;
                    warenlager.nDimension2Laenge = (int)fjQdKS7dJ8L.Value;
                    selectedItem = (cylatroComboBoxFilterItem)nB1dKfoSgB7.SelectedItem;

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
                    selectedItem = (cylatroComboBoxFilterItem)gXqdK92jNFP.SelectedItem;
                    warenlager.cDimension3Name = selectedItem.Name;
                    warenlager.cDimension3Trennzeichen = wY9dK4duiMC.Text;
                    warenlager.nDimension3Laenge = (int)auQdKejqI6G.Value;
                    selectedItem = (cylatroComboBoxFilterItem)lPFdKuvnuyW.SelectedItem;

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
                    selectedItem = (cylatroComboBoxFilterItem)VBGdKyDmxhU.SelectedItem;
                    warenlager.cDimension4Name = selectedItem.Name;
                    warenlager.cDimension4Trennzeichen = T48dK1ELxQQ.Text;
                    warenlager.nDimension4Laenge = (int)ljJdKGIhbPQ.Value;
                    selectedItem = (cylatroComboBoxFilterItem)y5RdKApgwFk.SelectedItem;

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
                    selectedItem = (cylatroComboBoxFilterItem)WtJdKN3ajEa.SelectedItem;
                    warenlager.cDimension5Name = selectedItem.Name;
                    warenlager.cDimension5Trennzeichen = QtsdKoTJVVM.Text;
                    warenlager.nDimension5Laenge = (int)xModKgFY4BC.Value;
                    selectedItem = (cylatroComboBoxFilterItem)U7AdKs3J0gH.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    warenlager.nDimension5Typ = iVal;
                }
                else
                {
                    warenlager.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723836), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723870));
                }
            }

            warenlager.cAnsprechpartnerAnrede = BJcdbA71uNo.Text;
            warenlager.cAnsprechpartnerVorname = CnvdbfUJFt8.Text;
            warenlager.cAnsprechpartnerName = QE5dbmYUXwI.Text;

            if (!string.IsNullOrEmpty(eT0dbglu05Y.Text))
            {
                warenlager.cAnsprechpartnerTel = eT0dbglu05Y.Text;
            }

            if (!string.IsNullOrEmpty(DredbeKJSfW.Text))
            {
                warenlager.cAnsprechpartnerFax = DredbeKJSfW.Text;
            }

            if (!string.IsNullOrEmpty(SMfdbSFVUIB.Text))
            {
                warenlager.cAnsprechpartnerEMail = SMfdbSFVUIB.Text;
            }

            if (!string.IsNullOrEmpty(EAhdb4pEKAB.Text))
            {
                warenlager.cAnsprechpartnerAbteilung = EAhdb4pEKAB.Text;
            }


            if (string.IsNullOrEmpty(hoVdKrZS3gq.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723886), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cStrasse = hoVdKrZS3gq.Text;

            if (string.IsNullOrEmpty(rftdKJhp93x.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723998), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cOrt = rftdKJhp93x.Text;

            if (string.IsNullOrEmpty(vwLdKLo1fX2.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1724104), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            warenlager.cPLZ = vwLdKLo1fX2.Text;

            if (!string.IsNullOrEmpty(ehedKTHro9J.Text))
            {
                warenlager.cBundesland = ehedKTHro9J.Text;
            }

            selectedItem = (cylatroComboBoxFilterItem)yXddK7PK3XQ.SelectedItem;
            warenlager.cLand = selectedItem.Name;

            warenlager.kFirma = O47d2KTFyfJ.SelectedPKInteger;

            warenlager.Optionen.nUseScannerImWE = PWrd2QoHtuM.Checked ? 1 : 0;
            warenlager.Optionen.nBesondereWEPlaetze = CXudM3CqPgG.Checked ? cylatroWarenlageroptionen.Platzarten.EingangAusgang : cylatroWarenlageroptionen.Platzarten.Keine;
            warenlager.Optionen.nWENeuenArtikelAnlegen = OxYd2W4uJpf.Checked ? 1 : 0;
            warenlager.Optionen.nWEOffeneBestellungsmengenZeigen = STQd2j9hVBp.Checked ? 1 : 0;
            warenlager.Optionen.nLagerKleinerNullImWESetzen = T4gd2uiMjss.Checked ? 1 : 0;
            warenlager.Optionen.nAbgelaufenesMHDNichtEinbuchen = PtfdM70US5M.Checked ? 1 : 0;
            warenlager.Optionen.istKeineLiefNachfrage = SC7dMQP0iSa.Checked;
            warenlager.Optionen.nWEMengeInArtField = BAGdMMg89PD.Checked ? 1 : 0;
            warenlager.Optionen.nRollendeKommissionierung = BJxd29ial0D.Checked ? 1 : 0;
            warenlager.Optionen.nVersandboxenProzess = xpfd24UFajf.Checked ? 1 : 0;
            warenlager.Optionen.nVersandboxenProzessmitRoKo = (ew9d2VlXWHu.Checked && ew9d2VlXWHu.Enabled) ? 1 : 0;
            warenlager.Optionen.nScanInMehrereArtikel = (wHPd21C2Ttw.Checked && wHPd21C2Ttw.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWE = (FTmd2oMry6K.Checked && FTmd2oMry6K.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen = (fx0d2ET5O0J.Checked && fx0d2ET5O0J.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf = (Hh7d2NmpSyK.Checked && Hh7d2NmpSyK.Enabled) ? 1 : 0;
            warenlager.Optionen.nEazyShipping = sVNd2SnHwR0.Checked ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessDirektDruck = (Qx1d2gyjkaS.Checked && Qx1d2gyjkaS.Enabled) ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessVersandartPflicht = (eAqd2GPlKSZ.Checked && eAqd2GPlKSZ.Enabled) ? 1 : 0;
            warenlager.Optionen.nEinArtikelProzessGewichtPflicht = (uJWd2fWckLc.Checked && uJWd2fWckLc.Enabled) ? 1 : 0;
            warenlager.Optionen.nWADirektAusWE1Artikel = (eevd2vpjM6t.Checked && eevd2vpjM6t.Enabled) ? 1 : 0;
            warenlager.Optionen.istWAVersandartScan = rZ5dMFXsFGP.Checked;
            warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip = (ST7dMLUXDxn.Checked && ST7dMLUXDxn.Enabled) ? 1 : 0;
            warenlager.Optionen.nVerpackenMehrMengeErlaubt = (Uumd2ed9jCv.Checked && Uumd2ed9jCv.Enabled) ? 1 : 0;
            warenlager.Optionen.nChargen = EeRd2ZUK9Wx.Checked ? 1 : 0;
            warenlager.Optionen.nMHD = wlYd2cT2ReP.Checked ? 1 : 0;
            warenlager.Optionen.nVerpackenAnmerkung = ychd2sJTbY1.Checked ? 1 : 0;
            warenlager.Optionen.nVerpackenBestellhinweis = Cpfd2zxU7I8.Checked ? 1 : 0;
            warenlager.Optionen.nPackHinweisVorVerpacken = I1bdMr1u3Ch.Checked ? 1 : 0;
            warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent = uNwdMb8fAdS.Value;
            if (!string.IsNullOrEmpty(DZDd23Q4aUL.Text))
            {
                warenlager.Optionen.kWarenLagerPlatzEingang = int.Parse(((cylatroComboBoxFilterItem)DZDd23Q4aUL.SelectedItem).Value);
            }

            if (!string.IsNullOrEmpty(QGNd2BqtiC5.Text))
            {
                warenlager.Optionen.kKategorieNeuerArtikel = int.Parse(((cylatroComboBoxFilterItem)QGNd2BqtiC5.SelectedItem).Value);
            }

            if (!aRNd2CKU6xJ.Checked)
            {
                warenlager.Optionen.nUeberlieferung = 1;
                warenlager.Optionen.nUeberlieferungNachfragen = ag0d2xRQptp.Checked ? 1 : 0;
            }
            else
            {
                warenlager.Optionen.nUeberlieferung = 0;
            }

            warenlager.Optionen.istMengeBestaetigen = Y4udMOX90yq.Checked;
            warenlager.Optionen.nPickenOhneScan = aO1dMDtl03k.Checked ? 1 : 0;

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
                    fulfillmentDienstleister.kWarenLager = warenlager.kWarenLager;
                    fulfillmentDienstleister.insertInDB();
                }
            }
            else
            {
                var fList = new cylatroWarenlagerfulfillmentdienstleister(warenlager.kWarenLager);
                if (fList.kWarenLager > 0 && fList.kFulfillmentDienstleister == 0)
                {
                    fList.deleteInDB();
                }
            }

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



            var sList = new drameTorList();
            sList.getAllObjects();
            foreach (drameTor jds in sList)
            {
                cylatroGlobalsqueue.createNewRecord(jds.kShop, 1,
                    eSTtrkpk2xnMmkLUTv.eHJNYN113(1724210), 0, null, true);
            }


            foreach(cylatroWarenlagerplatz p in warenlager.WarenlagerPlaetze)
            {
                if (p.kWarenLagerPlatzTyp != cylatroWarenlagerplatz.Platztyp.Box)
                {
                    p.Gesperrt = pUXd2UprGCm.Checked;
                    p.updateInDB();
                }
            }

            return true;
        }

        private void OeffneKorrekturbuchungen(int kArtikel = 0)
        {
            var korrekturbuchungen = new Korrekturbuchungen();
            if (kArtikel > 0)
            {
                korrekturbuchungen.kArtikel = kArtikel;
            }

            korrekturbuchungen.ShowDialog();
            aW5d2k9yGiI.refreshData(false);
        }

        #endregion

        #endregion
    }
}
