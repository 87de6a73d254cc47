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

            if (XoSdMCCYYn8.kWarenLager == 0)
            {
                XoSdMCCYYn8.nAuslieferungsPrio = cylatroWarenlager.nextAuslieferungsPrio();
            }

            if (string.IsNullOrEmpty(cEJdbXCTG1I.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723456), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            XoSdMCCYYn8.cName = cEJdbXCTG1I.Text;

            if (string.IsNullOrEmpty(fsMdbytRgxD.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723516), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            XoSdMCCYYn8.cKuerzel = fsMdbytRgxD.Text;

            if (!string.IsNullOrEmpty(HlHdb91G2hW.Text))
            {
                XoSdMCCYYn8.cBeschreibung = HlHdb91G2hW.Text;
            }

            XoSdMCCYYn8.nLagerplatzVerwaltung = 0;
            XoSdMCCYYn8.nFulfillment = 0;

            var lagerTyp = selectedItem.Value;
            if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723580))
            {
                XoSdMCCYYn8.nLagerplatzVerwaltung = 0;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723590))
            {
                XoSdMCCYYn8.nFulfillment = 1;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723598))
            {
                XoSdMCCYYn8.nLagerplatzVerwaltung = 1;
            }
            else if (lagerTyp == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723608))
            {
                XoSdMCCYYn8.nLagerplatzVerwaltung = 2;
            }

            if (XoSdMCCYYn8.nFulfillment > 0)
            {

                selectedItem = (cylatroComboBoxFilterItem)UXddKpaAUq1.SelectedItem;
                if (selectedItem.Name == eSTtrkpk2xnMmkLUTv.eHJNYN113(1723620))
                {
                    XoSdMCCYYn8.nFulfillment = 2;
                    v0YdMxBsWV4.kFulfillmentDienstleister = 1;

                    if (myFdKcEdqSV.SelectedItem != null)
                    {
                        XoSdMCCYYn8.kUser = ((miroDex)((cylatroComboBoxFilterItem)myFdKcEdqSV.SelectedItem).ValueObject).kUser;
                    }
                }
                else
                {
                    XoSdMCCYYn8.nFulfillment = 1;
                    XoSdMCCYYn8.nLagerplatzVerwaltung = 0;
                    v0YdMxBsWV4.kFulfillmentDienstleister = 0;
                }

                v0YdMxBsWV4.nDruckLieferschein = W3EdK31SfQn.Checked ? 1 : 0;
                v0YdMxBsWV4.nFaxLieferschein = asKdKQmJ5fX.Checked ? 1 : 0;
                v0YdMxBsWV4.nMailLieferschein = XX3dKFJtfHW.Checked ? 1 : 0;
                v0YdMxBsWV4.LieferscheinFormular = CY9dbjs9Xd8();

                v0YdMxBsWV4.nDruckFF = IupdKxO5u4Z.Checked ? 1 : 0;
                v0YdMxBsWV4.nFaxFF = gQQdKiokN4Z.Checked ? 1 : 0;
                v0YdMxBsWV4.nMailFF = vWydK52dQre.Checked ? 1 : 0;
                v0YdMxBsWV4.FulfillmentFormular = AVFdbIn5Qfd();
            }
            else if (XoSdMCCYYn8.nLagerplatzVerwaltung > 0)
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
                    XoSdMCCYYn8.cDimension1Name = selectedItem.Name;
                    XoSdMCCYYn8.cDimension1Trennzeichen = oKfdKExZTFA.Text;
                    XoSdMCCYYn8.nDimension1Laenge = (int)Dw6dKm7428t.Value;
                    selectedItem = (cylatroComboBoxFilterItem)HcPdKvMICtj.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    XoSdMCCYYn8.nDimension1Typ = iVal;
                }
                else
                {
                    XoSdMCCYYn8.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723636), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723670));
                }

                if (iDimension >= 2)
                {
                    selectedItem = (cylatroComboBoxFilterItem)BU0dKq7bbEl.SelectedItem;
                    XoSdMCCYYn8.cDimension2Name = selectedItem.Name;
                    XoSdMCCYYn8.cDimension2Trennzeichen = vgFdKVx7nQK.Text;
                    XoSdMCCYYn8.nDimension2Laenge = (int)fjQdKS7dJ8L.Value;
                    selectedItem = (cylatroComboBoxFilterItem)nB1dKfoSgB7.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    XoSdMCCYYn8.nDimension2Typ = iVal;
                }
                else
                {
                    XoSdMCCYYn8.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723686), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723720));
                }

                if (iDimension >= 3)
                {
                    selectedItem = (cylatroComboBoxFilterItem)gXqdK92jNFP.SelectedItem;
                    XoSdMCCYYn8.cDimension3Name = selectedItem.Name;
                    XoSdMCCYYn8.cDimension3Trennzeichen = wY9dK4duiMC.Text;
                    XoSdMCCYYn8.nDimension3Laenge = (int)auQdKejqI6G.Value;
                    selectedItem = (cylatroComboBoxFilterItem)lPFdKuvnuyW.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    XoSdMCCYYn8.nDimension3Typ = iVal;
                }
                else
                {
                    XoSdMCCYYn8.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723736), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723770));
                }

                if (iDimension >= 4)
                {
                    selectedItem = (cylatroComboBoxFilterItem)VBGdKyDmxhU.SelectedItem;
                    XoSdMCCYYn8.cDimension4Name = selectedItem.Name;
                    XoSdMCCYYn8.cDimension4Trennzeichen = T48dK1ELxQQ.Text;
                    XoSdMCCYYn8.nDimension4Laenge = (int)ljJdKGIhbPQ.Value;
                    selectedItem = (cylatroComboBoxFilterItem)y5RdKApgwFk.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    XoSdMCCYYn8.nDimension4Typ = iVal;
                }
                else
                {
                    XoSdMCCYYn8.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723786), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723820));
                }

                if (iDimension >= 5)
                {
                    selectedItem = (cylatroComboBoxFilterItem)WtJdKN3ajEa.SelectedItem;
                    XoSdMCCYYn8.cDimension5Name = selectedItem.Name;
                    XoSdMCCYYn8.cDimension5Trennzeichen = QtsdKoTJVVM.Text;
                    XoSdMCCYYn8.nDimension5Laenge = (int)xModKgFY4BC.Value;
                    selectedItem = (cylatroComboBoxFilterItem)U7AdKs3J0gH.SelectedItem;

                    int iVal;
                    int.TryParse(selectedItem.Value, out iVal);
                    XoSdMCCYYn8.nDimension5Typ = iVal;
                }
                else
                {
                    XoSdMCCYYn8.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723836), eSTtrkpk2xnMmkLUTv.eHJNYN113(1723870));
                }
            }

            XoSdMCCYYn8.cAnsprechpartnerAnrede = BJcdbA71uNo.Text;
            XoSdMCCYYn8.cAnsprechpartnerVorname = CnvdbfUJFt8.Text;
            XoSdMCCYYn8.cAnsprechpartnerName = QE5dbmYUXwI.Text;

            if (!string.IsNullOrEmpty(eT0dbglu05Y.Text))
            {
                XoSdMCCYYn8.cAnsprechpartnerTel = eT0dbglu05Y.Text;
            }

            if (!string.IsNullOrEmpty(DredbeKJSfW.Text))
            {
                XoSdMCCYYn8.cAnsprechpartnerFax = DredbeKJSfW.Text;
            }

            if (!string.IsNullOrEmpty(SMfdbSFVUIB.Text))
            {
                XoSdMCCYYn8.cAnsprechpartnerEMail = SMfdbSFVUIB.Text;
            }

            if (!string.IsNullOrEmpty(EAhdb4pEKAB.Text))
            {
                XoSdMCCYYn8.cAnsprechpartnerAbteilung = EAhdb4pEKAB.Text;
            }


            if (string.IsNullOrEmpty(hoVdKrZS3gq.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723886), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            XoSdMCCYYn8.cStrasse = hoVdKrZS3gq.Text;

            if (string.IsNullOrEmpty(rftdKJhp93x.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1723998), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            XoSdMCCYYn8.cOrt = rftdKJhp93x.Text;

            if (string.IsNullOrEmpty(vwLdKLo1fX2.Text))
            {
                cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(1724104), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            XoSdMCCYYn8.cPLZ = vwLdKLo1fX2.Text;

            if (!string.IsNullOrEmpty(ehedKTHro9J.Text))
            {
                XoSdMCCYYn8.cBundesland = ehedKTHro9J.Text;
            }

            selectedItem = (cylatroComboBoxFilterItem)yXddK7PK3XQ.SelectedItem;
            XoSdMCCYYn8.cLand = selectedItem.Name;

            XoSdMCCYYn8.kFirma = O47d2KTFyfJ.SelectedPKInteger;

            XoSdMCCYYn8.Optionen.nUseScannerImWE = PWrd2QoHtuM.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nBesondereWEPlaetze = CXudM3CqPgG.Checked ? cylatroWarenlageroptionen.Platzarten.EingangAusgang : cylatroWarenlageroptionen.Platzarten.Keine;
            XoSdMCCYYn8.Optionen.nWENeuenArtikelAnlegen = OxYd2W4uJpf.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWEOffeneBestellungsmengenZeigen = STQd2j9hVBp.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nLagerKleinerNullImWESetzen = T4gd2uiMjss.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nAbgelaufenesMHDNichtEinbuchen = PtfdM70US5M.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.istKeineLiefNachfrage = SC7dMQP0iSa.Checked;
            XoSdMCCYYn8.Optionen.nWEMengeInArtField = BAGdMMg89PD.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nRollendeKommissionierung = BJxd29ial0D.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nVersandboxenProzess = xpfd24UFajf.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nVersandboxenProzessmitRoKo = (ew9d2VlXWHu.Checked && ew9d2VlXWHu.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nScanInMehrereArtikel = (wHPd21C2Ttw.Checked && wHPd21C2Ttw.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWADirektAusWE = (FTmd2oMry6K.Checked && FTmd2oMry6K.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWADirektAusWEAuchLeereBoxenBelegen = (fx0d2ET5O0J.Checked && fx0d2ET5O0J.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf = (Hh7d2NmpSyK.Checked && Hh7d2NmpSyK.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nEazyShipping = sVNd2SnHwR0.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nEinArtikelProzessDirektDruck = (Qx1d2gyjkaS.Checked && Qx1d2gyjkaS.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nEinArtikelProzessVersandartPflicht = (eAqd2GPlKSZ.Checked && eAqd2GPlKSZ.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nEinArtikelProzessGewichtPflicht = (uJWd2fWckLc.Checked && uJWd2fWckLc.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWADirektAusWE1Artikel = (eevd2vpjM6t.Checked && eevd2vpjM6t.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.istWAVersandartScan = rZ5dMFXsFGP.Checked;
            XoSdMCCYYn8.Optionen.nGanzeBestellungVerpackenInEazyShip = (ST7dMLUXDxn.Checked && ST7dMLUXDxn.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nVerpackenMehrMengeErlaubt = (Uumd2ed9jCv.Checked && Uumd2ed9jCv.Enabled) ? 1 : 0;
            XoSdMCCYYn8.Optionen.nChargen = EeRd2ZUK9Wx.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nMHD = wlYd2cT2ReP.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nVerpackenAnmerkung = ychd2sJTbY1.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nVerpackenBestellhinweis = Cpfd2zxU7I8.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nPackHinweisVorVerpacken = I1bdMr1u3Ch.Checked ? 1 : 0;
            XoSdMCCYYn8.Optionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent = uNwdMb8fAdS.Value;
            if (!string.IsNullOrEmpty(DZDd23Q4aUL.Text))
            {
                XoSdMCCYYn8.Optionen.kWarenLagerPlatzEingang = int.Parse(((cylatroComboBoxFilterItem)DZDd23Q4aUL.SelectedItem).Value);
            }

            if (!string.IsNullOrEmpty(QGNd2BqtiC5.Text))
            {
                XoSdMCCYYn8.Optionen.kKategorieNeuerArtikel = int.Parse(((cylatroComboBoxFilterItem)QGNd2BqtiC5.SelectedItem).Value);
            }

            if (!aRNd2CKU6xJ.Checked)
            {
                XoSdMCCYYn8.Optionen.nUeberlieferung = 1;
                XoSdMCCYYn8.Optionen.nUeberlieferungNachfragen = ag0d2xRQptp.Checked ? 1 : 0;
            }
            else
            {
                XoSdMCCYYn8.Optionen.nUeberlieferung = 0;
            }

            XoSdMCCYYn8.Optionen.istMengeBestaetigen = Y4udMOX90yq.Checked;
            XoSdMCCYYn8.Optionen.nPickenOhneScan = aO1dMDtl03k.Checked ? 1 : 0;

            if (XoSdMCCYYn8.FilledFromDB)
            {
                XoSdMCCYYn8.updateInDB();
            }
            else
            {
                XoSdMCCYYn8.saveInDB();
            }

            if (XoSdMCCYYn8.nFulfillment > 0)
            {
                if (v0YdMxBsWV4.FilledFromDB)
                {
                    v0YdMxBsWV4.updateInDB();
                }
                else
                {
                    v0YdMxBsWV4.kWarenLager = XoSdMCCYYn8.kWarenLager;
                    v0YdMxBsWV4.insertInDB();
                }
            }
            else
            {
                var fList = new cylatroWarenlagerfulfillmentdienstleister(XoSdMCCYYn8.kWarenLager);
                if (fList.kWarenLager > 0 && fList.kFulfillmentDienstleister == 0)
                {
                    fList.deleteInDB();
                }
            }

            if (XoSdMCCYYn8.nLagerplatzVerwaltung > 0)
            {
                if (!XoSdMCCYYn8.Optionen.FilledFromDB)
                {
                    XoSdMCCYYn8.Optionen.insertInDB();
                }
                else
                {
                    XoSdMCCYYn8.Optionen.updateInDB();
                }
            }



            var sList = new drameTorList();
            sList.getAllObjects();
            foreach (drameTor jds in sList)
            {
                cylatroGlobalsqueue.createNewRecord(jds.kShop, 1,
                    eSTtrkpk2xnMmkLUTv.eHJNYN113(1724210), 0, null, true);
            }


            foreach(cylatroWarenlagerplatz p in XoSdMCCYYn8.WarenlagerPlaetze)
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
