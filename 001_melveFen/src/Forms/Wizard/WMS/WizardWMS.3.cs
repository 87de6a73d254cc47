#region

using System;
using System.Diagnostics;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.Language;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;
using melveFen.Classes.License;
using melveFen.Classes;

#endregion

namespace melveFen.Forms.Wizard.WMS
{
    public partial class WizardWMS : Form
    {
        private void frmWarenlagerWizard_NextButtonClick(object sender, PageEventArgs e)
        {
            // The flag is set before doWork runs and is never cleared here, so a second Next click
            // cannot create a second warehouse, even if doWork throws.
            if (!EgNrRrbeRU0)
            {
                EgNrRrbeRU0 = true;
                doWork();
                // Retry as the dialog result is how the caller learns this checkbox was ticked;
                // otherwise the wizard closes with OK.
                if (lfPr6pcjOr5.Checked)
                {
                    DialogResult = DialogResult.Retry;
                }
                else
                    DialogResult = DialogResult.OK;
            }

        }

        private void doWork()
        {
            // Delivery priority is taken before anything is saved, so the new warehouse is ranked
            // after the existing ones.
            _Warenlager.nAuslieferungsPrio = cylatroWarenlager.nextAuslieferungsPrio();

            _Warenlager.cName = VPDr0RjIdlf.Text;
            _Warenlager.cKuerzel = fH3r0ULOPqQ.Text;
            if (!string.IsNullOrEmpty(oKar06RvUaW.Text))
            {
                _Warenlager.cBeschreibung = oKar06RvUaW.Text;
            }

            // A warehouse made by this wizard always has bin-location management on and
            // fulfillment off.
            _Warenlager.nLagerplatzVerwaltung = 1;
            _Warenlager.nFulfillment = 0;
            _Warenlager.cAnsprechpartnerAnrede = a2ZrRivSH4i.Text;
            _Warenlager.cAnsprechpartnerVorname = OrNrRCGgxAa.Text;
            _Warenlager.cAnsprechpartnerName = t61rR21L8cU.Text;
            _Warenlager.cStrasse = KvTrRjQZ1Ik.Text;
            _Warenlager.cOrt = W55rR0VwTse.Text;
            _Warenlager.cPLZ = ScJrRRTuOXO.Text;
            if (!string.IsNullOrEmpty(K8FrRF9wjLU.Text))
            {
                _Warenlager.cAnsprechpartnerTel = K8FrRF9wjLU.Text;
            }
            if (!string.IsNullOrEmpty(vx9rR3xPrJF.Text))
            {
                _Warenlager.cAnsprechpartnerFax = vx9rR3xPrJF.Text;
            }
            if (!string.IsNullOrEmpty(jfrrRMLbexw.Text))
            {
                _Warenlager.cAnsprechpartnerEMail = jfrrRMLbexw.Text;
            }
            if (!string.IsNullOrEmpty(tBarRYrr545.Text))
            {
                _Warenlager.cAnsprechpartnerAbteilung = tBarRYrr545.Text;
            }
            if (!string.IsNullOrEmpty(XYwrRPPLn0a.Text))
            {
                _Warenlager.cBundesland = XYwrRPPLn0a.Text;
            }
            // SelectedItem is cast without a null check, so a country must be selected or this
            // throws.
            var land = (cylatroComboBoxFilterItem)CFHrRBAGXFo.SelectedItem;
            _Warenlager.cLand = land.Name;
            _Warenlager.kFirma = Ye1rRWs2W3i.SelectedPKInteger;
            // Only the count of ticked dimension boxes matters, not which ones: ticking any two
            // fills dimensions 1 and 2 from their own controls, whatever boxes were ticked.
            var dimensionen = 0;
            if (umcr07xVmcg.Checked)
            {
                dimensionen++;
            }
            if (dGPr0rGWC6R.Checked)
            {
                dimensionen++;
            }
            if (Jaer0TZjiVI.Checked)
            {
                dimensionen++;
            }
            if (UvEr0ds91k0.Checked)
            {
                dimensionen++;
            }
            if (C4Qr0LHjPbC.Checked)
            {
                dimensionen++;
            }


            // Each dimension level N is filled only when at least N boxes are ticked; for every
            // level not used, the else branch writes the same default setting instead.
            if (dimensionen >= 1)
            {
                land = (cylatroComboBoxFilterItem)lWSr0Jj55hB.SelectedItem;
                _Warenlager.cDimension1Name = land.Name;
                _Warenlager.cDimension1Trennzeichen = JISrRfe0SvP.Text;
                _Warenlager.nDimension1Laenge = (int)QxKr0YuN4oB.Value;
                land = (cylatroComboBoxFilterItem)jUZr03QblSl.SelectedItem;
                int dTyp;
                // A type value that does not parse leaves dTyp at 0, and 0 is what gets stored as
                // the type.
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension1Typ = dTyp;
            }
            else
            {
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 2)
            {
                land = (cylatroComboBoxFilterItem)fgar0aTnCDw.SelectedItem;
                _Warenlager.cDimension2Name = land.Name;
                _Warenlager.cDimension2Trennzeichen = agtrRgbGkmU.Text;
                _Warenlager.nDimension2Laenge = (int)Satr0bqJvgC.Value;
                land = (cylatroComboBoxFilterItem)CwUr0QX5ZAf.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension2Typ = dTyp;
            }
            else
            {
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 3)
            {
                land = (cylatroComboBoxFilterItem)ac0r0lBttU4.SelectedItem;
                _Warenlager.cDimension3Name = land.Name;
                _Warenlager.cDimension3Trennzeichen = WVUrRekshBd.Text;
                _Warenlager.nDimension3Laenge = (int)nK5r0KJJucB.Value;
                
                land = (cylatroComboBoxFilterItem)Gchr0FFftGb.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension3Typ = dTyp;
            }
            else
            {
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 4)
            {
                land = (cylatroComboBoxFilterItem)RRAr0nHe9r5.SelectedItem;
                _Warenlager.cDimension4Name = land.Name;
                _Warenlager.cDimension4Trennzeichen = PavrRm1Npq3.Text;
                _Warenlager.nDimension4Laenge = (int)K61r02GtBMG.Value;
                
                land = (cylatroComboBoxFilterItem)BCur0DcnRR2.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension4Typ = dTyp;
            }
            else
            {
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 5)
            {
                land = (cylatroComboBoxFilterItem)g9Br0Objk7o.SelectedItem;
                _Warenlager.cDimension5Name = land.Name;
                _Warenlager.cDimension5Trennzeichen = S7IrR1flP1V.Text;
                _Warenlager.nDimension5Laenge = (int)oeJr0M8dwv0.Value;
                
                land = (cylatroComboBoxFilterItem)XY9r0CfTSK5.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension5Typ = dTyp;
            }
            else
            {
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            //Optionen
            _Warenlager.Optionen.nUseScannerImWE = WfDr0mupl4t.Checked ? 1 : 0;
            _Warenlager.Optionen.nWENeuenArtikelAnlegen = UJ0r6llPk6T.Checked ? 1 : 0;
            _Warenlager.Optionen.nWEOffeneBestellungsmengenZeigen = 0;
            _Warenlager.Optionen.nRollendeKommissionierung = yfnr09yhQxL.Checked ? 1 : 0;
            _Warenlager.Optionen.nVersandboxenProzess = KdDr0NACHvN.Checked ? 1 : 0;
            _Warenlager.Optionen.nVersandboxenProzessmitRoKo = 0;
            _Warenlager.Optionen.nScanInMehrereArtikel = DNPr6hKZoHY.Checked ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWE = e0Kr6XrUmSB.Checked ? 1 : 0;
            // Options that hang off another checkbox count only while their control is enabled, so
            // a box left checked but greyed out is saved as 0.
            _Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen = glor69CaYOG.Checked && glor69CaYOG.Enabled ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf = PtSr6Hh7XB6.Checked && PtSr6Hh7XB6.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEazyShipping = dN2r0V2JHuN.Checked ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessDirektDruck = n31r6TeLvbg.Checked && n31r6TeLvbg.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessVersandartPflicht = EbYr0s5YVpE.Checked && EbYr0s5YVpE.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessGewichtPflicht = eyFr67dNbbt.Checked && eyFr67dNbbt.Enabled ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWE1Artikel = TcOr0zqHHfo.Checked && TcOr0zqHHfo.Enabled ? 1 : 0;
            _Warenlager.Optionen.nVerpackenMehrMengeErlaubt = xNbr6rILAU6.Checked && xNbr6rILAU6.Enabled ? 1 : 0;
            _Warenlager.Optionen.nChargen = iTJr6OXR1Mw.Checked ? 1 : 0;
            _Warenlager.Optionen.nMHD = oDpr6YY2UNt.Checked ? 1 : 0;
            // The Text check stands in for a selection check; if text is present but SelectedItem
            // is null or its Value is not an integer, this throws.
            if (!string.IsNullOrEmpty(GS6r6aMXonf.Text))
            {
                _Warenlager.Optionen.kKategorieNeuerArtikel = (long) int.Parse(((cylatroComboBoxFilterItem) GS6r6aMXonf.SelectedItem).Value);
            } 
            if (!BkUr0G13utM.Checked)
            {
                _Warenlager.Optionen.nUeberlieferung = 1;
                _Warenlager.Optionen.nUeberlieferungNachfragen = x7Ar0g5WeiU.Checked ? 1 : 0;
            }
            else
            {
                _Warenlager.Optionen.nUeberlieferung = 0;
            }

            // The warehouse must be saved first because kWarenLager is only known afterwards and
            // every box, bin, option row and pick list below uses it.
            _Warenlager.saveInDB();

            _Warenlager.Optionen.kWarenLager = _Warenlager.kWarenLager;

            //Umlagerungbox
            cylatroLhm umBox;
            if (KdDr0NACHvN.Checked)
            {
                // Box IDs are 1..N as strings, so each new warehouse starts its own numbering at
                // "1"; a value of 0 creates no boxes.
                for (var i = 1; i <= pdTr6qpdUV5.Value; i++)
                {
                    umBox = new cylatroLhm
                                {
                                    kLHMTyp = (int)cylatroLhm.LHMType.Box,
                                    kWarenlager = _Warenlager.kWarenLager,
                                    cLHMId = i.ToString(),
                                    kWarenLagerPlatz = _Warenlager.Optionen.kWarenlagerPlatzBoxen
                                };
                    // These boxes use kWarenlagerPlatzBoxen from the options before the options
                    // are inserted below, so they get whatever value that field holds at this
                    // point.
                    umBox.insertInDB();
                }
            }

            //Rollen ind Zulaufboxen
            cylatroWarenlagerplatz platz;
            cylatroLhm roll;
            if (yfnr09yhQxL.Checked)
            {
                // The incoming bin for the rolling-picking boxes is saved first so its key can be
                // given to each box created after it.
                platz = new cylatroWarenlagerplatz
                            {
                                kWarenLager = _Warenlager.kWarenLager,
                                kWarenLagerPlatzTyp = cylatroWarenlagerplatz.Platztyp.Anliefernd,
                                cName = ar2r6MdJBWk.Text,
                                nGesperrt = 0,
                                cKommentar = "",
                                nStatus = cylatroWarenlagerplatz.Status.InUse
                            };
                platz.saveInDB();
                var rollListe = new cylatroLhmList();                
                for (var i = 1; i <= uRGr63QboCP.Value; i++)
                {
                    roll = new cylatroLhm
                               {
                                   kLHMTyp = (int)cylatroLhm.LHMType.Box,
                                   kWarenlager = _Warenlager.kWarenLager,
                                   cLHMId = i.ToString(),
                                   kWarenLagerPlatz = platz.kWarenLagerPlatz
                               };
                    roll.insertInDB();
                }
            }

            // The options are inserted only after the boxes and bins, once kWarenLager has been
            // copied into them.
            _Warenlager.Optionen.insertInDB();

            //Picklisten
            cylatroPicklistevorlage pl;
            if (dN2r0V2JHuN.Checked)
            {
                pl = createPicklist();
                pl.nEinArtikelPickliste = 1;
                pl.cName = "Bestellung";
                pl.nQuickSlot = cylatroPicklistevorlage.nextQuickSlotNumber();
                pl.nAnzahlBestellungen = (int)zPGr0Ay7sMk.Value;
                pl.nAnzahlArtikelAuftragMin = 1;
                // When the box process or rolling picking is on, this list takes only single-item
                // orders, because the list created next handles orders with more than one item;
                // otherwise it allows up to 1000 items.
                pl.nAnzahlArtikelAuftragMax = (KdDr0NACHvN.Checked || yfnr09yhQxL.Checked) ? 1 : 1000;
                pl.kPicklisteVorlage = pl.insertInDB();
            }

            if (KdDr0NACHvN.Checked)
            {
                pl = createPicklist();
                pl.nEinArtikelPickliste = 0;
                pl.cName = "Charge";
                pl.nQuickSlot = cylatroPicklistevorlage.nextQuickSlotNumber();
                pl.nAnzahlBestellungen = 100;
                // With the single-item list present this list starts at 2 items, so no order
                // qualifies for both lists; without it, it starts at 1.
                pl.nAnzahlArtikelAuftragMin = dN2r0V2JHuN.Checked ? 2 : 1;
                pl.nAnzahlArtikelAuftragMax = 1000;
                pl.kPicklisteVorlage = pl.insertInDB();
            }
            else if (yfnr09yhQxL.Checked)
            {
                pl = createPicklist();
                pl.nEinArtikelPickliste = 0;
                pl.cName = "Sammel";
                pl.nQuickSlot = 0;
                pl.nAnzahlBestellungen = 100;
                pl.nAnzahlArtikelAuftragMin = dN2r0V2JHuN.Checked ? 2 : 1;
                pl.nAnzahlArtikelAuftragMax = 1000;
                pl.kPicklisteVorlage = pl.insertInDB();
            }
            var shops = new drameTorList();
            shops.getAllObjects();
            foreach (var shop in shops)
            {
                // One queue entry is made for every shop so each picks up the new warehouse; with
                // no shops nothing is queued.
                cylatroGlobalsqueue.createNewRecord(shop.kShop, 1, "opWAreneiUeber", 0, null, true);
            }
        }

        /// <summary>
        /// Returns an unsaved pick-list template with neutral filters (any box 0..999999, no date,
        /// weight, shipping method or shop limits); callers set the name and item counts and insert
        /// it.
        /// </summary>
        private cylatroPicklistevorlage createPicklist()
        {
            var fp = new cylatroPicklistevorlage
            {
                kBenutzer = DB.kAngemeldeterBenutzer,
                dAngelegt = DateTime.Now,
                kWarenlager = _Warenlager.kWarenLager,
                kBestellNr = 0,
                cKommentar = "",
                nIstVorlage = 1,
                nTeillieferungen = 0,
                fTeillieferungenWert = 0.00,
                nWEPlatzReservieren = 0,
                nLadenlokalEinbeziehen = 0,
                nBoxenVon = 0,
                nBoxenBis = 999999,
                cWarenLagerPlatzVon = "",
                cWarenLagerPlatzBis = "",
                nSortierung = 1,
                dBisDatum = DateTime.MinValue,
                dVonDatum = DateTime.MinValue,
                kRollendeKommissionierungPickwagen = 0,
                fGewichtVon = 0.00,
                fGewichtBis = 0.00,
                cVersandartNr = "",
                cWarengruppen = "",
                cShops = "",
                cPlattformen = "",
            };


            return fp;
        }

        #region GUI

        #region GUI-Events

        private void feature35745625OnclickToolStripMenuItem_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo0Url"));
        }

        private void toolStripMenuItem1_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo1Url"));
        }

        //link more info2
        private void toolStripMenuItem2_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo2Url"));
        }

        //link more info3
        private void toolStripMenuItem3_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo3Url"));
        }

        //link more info4
        private void toolStripMenuItem4_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo4Url"));
        }

        private void toolStripMenuItem5_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo5Url"));
        }

        private void linkMoreInfo6_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo6Url"));
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Lang.get("linkMoreInfo7Url"));
        }

        private void cbDirektAuslagern_CheckedChanged(object sender, EventArgs e)
        {
            // Both dependent boxes are first enabled with the parent, then the second is disabled
            // again right away; it is enabled only through the empty-boxes handler below.
            PtSr6Hh7XB6.Enabled = glor69CaYOG.Enabled = e0Kr6XrUmSB.Checked;
            PtSr6Hh7XB6.Enabled = false;
            if (!e0Kr6XrUmSB.Checked)
            {
                PtSr6Hh7XB6.Checked = false;
            }
        }

        private void cbDirekteinlagerungLeereBoxen_CheckedChanged(object sender, EventArgs e)
        {
            // The second box depends on the first one being checked, and is cleared when that
            // check is removed so no hidden option remains set.
            PtSr6Hh7XB6.Enabled = glor69CaYOG.Checked;
            if (!glor69CaYOG.Checked)
            {
                PtSr6Hh7XB6.Checked = false;
            }
        }

        private void cbMHD_CheckedChanged(object sender, EventArgs e)
        {
            // license
            if (oDpr6YY2UNt.Checked && !Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                oDpr6YY2UNt.Checked = false;
                cylatroMessageBox.Show(Lang.get("license_error_01"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void cbChargen_CheckedChanged(object sender, EventArgs e)
        {
            // license
            if (iTJr6OXR1Mw.Checked && !Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                iTJr6OXR1Mw.Checked = false;
                cylatroMessageBox.Show(Lang.get("license_error_02"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the base call then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
