/*
 * Turns the wizard's inputs into a new warehouse and saves it, along with its options, boxes, an
 * incoming storage place and pick-list templates. The Next handler runs doWork once, guarded by a
 * flag, and then closes the dialog with Retry or OK. doWork first copies the page fields into
 * _Warenlager and saves it, which yields its key kWarenLager. Every later record (options, boxes,
 * place, templates) is then tied to that key, so the save has to come first. The remaining
 * handlers open help links, keep the dependent checkboxes' Enabled and Checked states consistent,
 * and untick two options when the license check fails.
 */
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
        /// <summary>
        /// EgNrRrbeRU0 is set before doWork runs, so a second Next click does nothing instead of
        /// creating a second warehouse. The flag stays set even if doWork throws, so later clicks
        /// still do nothing.
        /// </summary>
        private void frmWarenlagerWizard_NextButtonClick(object sender, PageEventArgs e)
        {
            if (!EgNrRrbeRU0)
            {
                EgNrRrbeRU0 = true;
                doWork();
                // Which DialogResult the caller sees depends only on checkBoxPage10: Retry when it
                // is ticked, OK otherwise.
                if (checkBoxPage10.Checked)
                {
                    DialogResult = DialogResult.Retry;
                }
                else
                    DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Copies every wizard page into _Warenlager and its Optionen, saves the warehouse, then
        /// creates the records that need its key, and finally queues one record per shop.
        /// </summary>
        private void doWork()
        {
            // The delivery priority comes from nextAuslieferungsPrio before the warehouse is
            // saved.
            _Warenlager.nAuslieferungsPrio = cylatroWarenlager.nextAuslieferungsPrio();

            _Warenlager.cName = textBoxPage1Left.Text;
            _Warenlager.cKuerzel = textBoxPage1Right.Text;
            // Optional text fields are assigned only when they are non-empty; otherwise the value
            // already held by _Warenlager stays.
            if (!string.IsNullOrEmpty(textBoxPage1Description.Text))
            {
                _Warenlager.cBeschreibung = textBoxPage1Description.Text;
            }

            // These two values are fixed and not taken from the wizard: nLagerplatzVerwaltung is 1
            // and nFulfillment is 0.
            _Warenlager.nLagerplatzVerwaltung = 1;
            _Warenlager.nFulfillment = 0;
            _Warenlager.cAnsprechpartnerAnrede = textBoxPage2Left1.Text;
            _Warenlager.cAnsprechpartnerVorname = textBoxPage2Left2.Text;
            _Warenlager.cAnsprechpartnerName = textBoxPage2Left3.Text;
            _Warenlager.cStrasse = textBoxPage2Right1.Text;
            _Warenlager.cOrt = textBoxPage2Right3.Text;
            _Warenlager.cPLZ = textBoxPage2Right2.Text;
            if (!string.IsNullOrEmpty(textBoxPage2Left4.Text))
            {
                _Warenlager.cAnsprechpartnerTel = textBoxPage2Left4.Text;
            }
            if (!string.IsNullOrEmpty(textBoxPage2Left5.Text))
            {
                _Warenlager.cAnsprechpartnerFax = textBoxPage2Left5.Text;
            }
            if (!string.IsNullOrEmpty(textBoxPage2Left6.Text))
            {
                _Warenlager.cAnsprechpartnerEMail = textBoxPage2Left6.Text;
            }
            if (!string.IsNullOrEmpty(textBoxPage2Left7.Text))
            {
                _Warenlager.cAnsprechpartnerAbteilung = textBoxPage2Left7.Text;
            }
            if (!string.IsNullOrEmpty(textBoxPage2Right4.Text))
            {
                _Warenlager.cBundesland = textBoxPage2Right4.Text;
            }
            // The country box must have a selection, because land.Name is read straight from the
            // cast SelectedItem.
            var land = (cylatroComboBoxFilterItem)comboBoxPage2Right.SelectedItem;
            _Warenlager.cLand = land.Name;
            _Warenlager.kFirma = comboBoxPage2Bottom.SelectedPKInteger;
            // Counts how many of the five row checkboxes are ticked, not which ones are ticked.
            var dimensionen = 0;
            if (checkBoxRow1.Checked)
            {
                dimensionen++;
            }
            if (checkBoxRow2.Checked)
            {
                dimensionen++;
            }
            if (checkBoxRow3.Checked)
            {
                dimensionen++;
            }
            if (checkBoxRow4.Checked)
            {
                dimensionen++;
            }
            if (checkBoxRow5.Checked)
            {
                dimensionen++;
            }


            // Level n is filled from row n whenever the count is at least n. For example, with
            // rows 1 and 3 ticked the count is 2, so rows 1 and 2 are read and row 3 is not.
            if (dimensionen >= 1)
            {
                land = (cylatroComboBoxFilterItem)comboBoxRow1Left.SelectedItem;
                _Warenlager.cDimension1Name = land.Name;
                _Warenlager.cDimension1Trennzeichen = textBoxRow1.Text;
                _Warenlager.nDimension1Laenge = (int)numericRow1.Value;
                land = (cylatroComboBoxFilterItem)comboBoxRow1Right.SelectedItem;
                int dTyp;
                // The TryParse result is ignored, so a Value that is not an integer gives a
                // dimension type of 0.
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension1Typ = dTyp;
            }
            else
            {
                // The else branch of each level makes the same set call. With a count of 2, for
                // example, levels 3, 4 and 5 each make this call.
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 2)
            {
                land = (cylatroComboBoxFilterItem)comboBoxRow2Left.SelectedItem;
                _Warenlager.cDimension2Name = land.Name;
                _Warenlager.cDimension2Trennzeichen = textBoxRow2.Text;
                _Warenlager.nDimension2Laenge = (int)numericRow2.Value;
                land = (cylatroComboBoxFilterItem)comboBoxRow2Right.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension2Typ = dTyp;
            }
            else
            {
                // Same fallback call as the level above, made when fewer than two rows are ticked.
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 3)
            {
                land = (cylatroComboBoxFilterItem)comboBoxRow3Left.SelectedItem;
                _Warenlager.cDimension3Name = land.Name;
                _Warenlager.cDimension3Trennzeichen = textBoxRow3.Text;
                _Warenlager.nDimension3Laenge = (int)numericRow3.Value;
                
                land = (cylatroComboBoxFilterItem)comboBoxRow3Right.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension3Typ = dTyp;
            }
            else
            {
                // Same fallback call, made when fewer than three rows are ticked.
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 4)
            {
                land = (cylatroComboBoxFilterItem)comboBoxRow4Left.SelectedItem;
                _Warenlager.cDimension4Name = land.Name;
                _Warenlager.cDimension4Trennzeichen = textBoxRow4.Text;
                _Warenlager.nDimension4Laenge = (int)numericRow4.Value;
                
                land = (cylatroComboBoxFilterItem)comboBoxRow4Right.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension4Typ = dTyp;
            }
            else
            {
                // Same fallback call, made when fewer than four rows are ticked.
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            if (dimensionen >= 5)
            {
                land = (cylatroComboBoxFilterItem)comboBoxRow5Left.SelectedItem;
                _Warenlager.cDimension5Name = land.Name;
                _Warenlager.cDimension5Trennzeichen = textBoxRow5.Text;
                _Warenlager.nDimension5Laenge = (int)numericRow5.Value;
                
                land = (cylatroComboBoxFilterItem)comboBoxRow5Right.SelectedItem;
                int dTyp;
                int.TryParse(land.Value, out dTyp);
                _Warenlager.nDimension5Typ = dTyp;
            }
            else
            {
                // Same fallback call, made when fewer than five rows are ticked.
                _Warenlager.set("", "Standard Lagerplatztyp");
            }

            //Optionen
            _Warenlager.Optionen.nUseScannerImWE = checkBoxPage8Option1.Checked ? 1 : 0;
            // Each checkbox becomes a 1/0 flag. nWEOffeneBestellungsmengenZeigen and
            // nVersandboxenProzessmitRoKo are fixed at 0.
            _Warenlager.Optionen.nWENeuenArtikelAnlegen = checkBoxPage8Option2.Checked ? 1 : 0;
            _Warenlager.Optionen.nWEOffeneBestellungsmengenZeigen = 0;
            _Warenlager.Optionen.nRollendeKommissionierung = checkBoxPage4Option3.Checked ? 1 : 0;
            _Warenlager.Optionen.nVersandboxenProzess = checkBoxPage4Option2.Checked ? 1 : 0;
            _Warenlager.Optionen.nVersandboxenProzessmitRoKo = 0;
            _Warenlager.Optionen.nScanInMehrereArtikel = DNPr6hKZoHY.Checked ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWE = checkBoxPage6Option2.Checked ? 1 : 0;
            // These flags also require Enabled, so a box that stays ticked after its parent
            // disables it is stored as 0.
            _Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen = checkBoxPage6Sub.Checked && checkBoxPage6Sub.Enabled ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf = checkBoxPage6SubSub.Checked && checkBoxPage6SubSub.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEazyShipping = checkBoxPage4Option1.Checked ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessDirektDruck = checkBoxPage5Main.Checked && checkBoxPage5Main.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessVersandartPflicht = EbYr0s5YVpE.Checked && EbYr0s5YVpE.Enabled ? 1 : 0;
            _Warenlager.Optionen.nEinArtikelProzessGewichtPflicht = eyFr67dNbbt.Checked && eyFr67dNbbt.Enabled ? 1 : 0;
            _Warenlager.Optionen.nWADirektAusWE1Artikel = TcOr0zqHHfo.Checked && TcOr0zqHHfo.Enabled ? 1 : 0;
            _Warenlager.Optionen.nVerpackenMehrMengeErlaubt = xNbr6rILAU6.Checked && xNbr6rILAU6.Enabled ? 1 : 0;
            _Warenlager.Optionen.nChargen = iTJr6OXR1Mw.Checked ? 1 : 0;
            _Warenlager.Optionen.nMHD = oDpr6YY2UNt.Checked ? 1 : 0;
            if (!string.IsNullOrEmpty(comboBoxPage8.Text))
            {
                // The selected item's Value is parsed with int.Parse and widened to long, so a
                // non-numeric Value throws here and stops doWork before anything is saved.
                _Warenlager.Optionen.kKategorieNeuerArtikel = (long) int.Parse(((cylatroComboBoxFilterItem) comboBoxPage8.SelectedItem).Value);
            } 
            // With BkUr0G13utM unticked, nUeberlieferung is 1 and the follow-up flag comes from
            // x7Ar0g5WeiU. With it ticked, nUeberlieferung is 0 and the follow-up flag is not
            // assigned.
            if (!BkUr0G13utM.Checked)
            {
                _Warenlager.Optionen.nUeberlieferung = 1;
                _Warenlager.Optionen.nUeberlieferungNachfragen = x7Ar0g5WeiU.Checked ? 1 : 0;
            }
            else
            {
                _Warenlager.Optionen.nUeberlieferung = 0;
            }

            // After this save, kWarenLager on _Warenlager is read for the options, boxes, place
            // and pick-list templates. Moving the save later would give those records the key held
            // before saving.
            _Warenlager.saveInDB();

            // Links the options to the saved warehouse. The options themselves are stored further
            // down, after the boxes and place have been created.
            _Warenlager.Optionen.kWarenLager = _Warenlager.kWarenLager;

            //Umlagerungbox
            cylatroLhm umBox;
            if (checkBoxPage4Option2.Checked)
            {
                // Creates one box per unit of numericPage6, with IDs "1", "2", … as strings, all
                // placed on the options' kWarenlagerPlatzBoxen. A value of 3 gives boxes "1" to
                // "3".
                for (var i = 1; i <= numericPage6.Value; i++)
                {
                    umBox = new cylatroLhm
                                {
                                    kLHMTyp = (int)cylatroLhm.LHMType.Box,
                                    kWarenlager = _Warenlager.kWarenLager,
                                    cLHMId = i.ToString(),
                                    kWarenLagerPlatz = _Warenlager.Optionen.kWarenlagerPlatzBoxen
                                };
                    umBox.insertInDB();
                }
            }

            //Rollen ind Zulaufboxen
            cylatroWarenlagerplatz platz;
            cylatroLhm roll;
            if (checkBoxPage4Option3.Checked)
            {
                // The incoming place is saved before its boxes so that platz.kWarenLagerPlatz
                // holds a key the boxes can point to. Its name comes from textBoxPage7.
                platz = new cylatroWarenlagerplatz
                            {
                                kWarenLager = _Warenlager.kWarenLager,
                                kWarenLagerPlatzTyp = cylatroWarenlagerplatz.Platztyp.Anliefernd,
                                cName = textBoxPage7.Text,
                                nGesperrt = 0,
                                cKommentar = "",
                                nStatus = cylatroWarenlagerplatz.Status.InUse
                            };
                platz.saveInDB();
                var rollListe = new cylatroLhmList();                
                // Numbering restarts at 1 here, so these box IDs can repeat the ones above; they
                // sit on a different place.
                for (var i = 1; i <= numericPage7.Value; i++)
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

            // The options are inserted only after kWarenLager has been copied into them.
            _Warenlager.Optionen.insertInDB();

            //Picklisten
            cylatroPicklistevorlage pl;
            if (checkBoxPage4Option1.Checked)
            {
                // Builds the one-article template when checkBoxPage4Option1 is ticked. If either
                // box option is also ticked, its article maximum is 1, otherwise 1000.
                pl = createPicklist();
                pl.nEinArtikelPickliste = 1;
                pl.cName = "Bestellung";
                // Each template that gets a quick slot asks nextQuickSlotNumber for the next
                // number at the time it is built.
                pl.nQuickSlot = cylatroPicklistevorlage.nextQuickSlotNumber();
                pl.nAnzahlBestellungen = (int)numericPage5.Value;
                pl.nAnzahlArtikelAuftragMin = 1;
                pl.nAnzahlArtikelAuftragMax = (checkBoxPage4Option2.Checked || checkBoxPage4Option3.Checked) ? 1 : 1000;
                // insertInDB returns the new key, and it is written back onto the template.
                pl.kPicklisteVorlage = pl.insertInDB();
            }

            // Option2 takes precedence: with both Option2 and Option3 ticked, only the "Charge"
            // template is created and "Sammel" is not.
            if (checkBoxPage4Option2.Checked)
            {
                pl = createPicklist();
                pl.nEinArtikelPickliste = 0;
                pl.cName = "Charge";
                pl.nQuickSlot = cylatroPicklistevorlage.nextQuickSlotNumber();
                pl.nAnzahlBestellungen = 100;
                // When the one-article template exists, this template starts at 2 articles.
                // Single-article orders therefore fall only under the first template: Option1
                // ticked gives min 2, otherwise min 1.
                pl.nAnzahlArtikelAuftragMin = checkBoxPage4Option1.Checked ? 2 : 1;
                pl.nAnzahlArtikelAuftragMax = 1000;
                pl.kPicklisteVorlage = pl.insertInDB();
            }
            else if (checkBoxPage4Option3.Checked)
            {
                pl = createPicklist();
                pl.nEinArtikelPickliste = 0;
                pl.cName = "Sammel";
                // This template gets quick slot 0 rather than the next free number.
                pl.nQuickSlot = 0;
                pl.nAnzahlBestellungen = 100;
                pl.nAnzahlArtikelAuftragMin = checkBoxPage4Option1.Checked ? 2 : 1;
                pl.nAnzahlArtikelAuftragMax = 1000;
                pl.kPicklisteVorlage = pl.insertInDB();
            }
            // Runs after all warehouse records are saved. It loads every shop and queues one
            // record per shop key, using fixed arguments.
            var shops = new drameTorList();
            shops.getAllObjects();
            foreach (var shop in shops)
            {
                cylatroGlobalsqueue.createNewRecord(shop.kShop, 1, "opWAreneiUeber", 0, null, true);
            }
        }

        /// <summary>
        /// Builds a pick-list template with default filters. It is bound to the logged-in user, the
        /// current time and _Warenlager's key, so it must be called after the warehouse is saved.
        /// Box range is 0 to 999999 and both dates are DateTime.MinValue.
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

        /// <summary>
        /// Each link handler looks up a URL by key through Lang.get and hands it to Process.Start,
        /// which opens it with the system's default handler.
        /// </summary>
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
            // Sub follows Option2, while SubSub is always disabled here and only enabled again by
            // the Sub handler below.
            checkBoxPage6SubSub.Enabled = checkBoxPage6Sub.Enabled = checkBoxPage6Option2.Checked;
            checkBoxPage6SubSub.Enabled = false;
            // Unticking Option2 clears SubSub but leaves Sub's Checked state alone. doWork still
            // stores Sub as 0 because it is now disabled.
            if (!checkBoxPage6Option2.Checked)
            {
                checkBoxPage6SubSub.Checked = false;
            }
        }

        /// <summary>
        /// SubSub is usable only while Sub is ticked, and unticking Sub also clears SubSub.
        /// </summary>
        private void cbDirekteinlagerungLeereBoxen_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxPage6SubSub.Enabled = checkBoxPage6Sub.Checked;
            if (!checkBoxPage6Sub.Checked)
            {
                checkBoxPage6SubSub.Checked = false;
            }
        }

        /// <summary>
        /// Ticking the option without the license check passing unticks it again and shows a
        /// message.
        /// </summary>
        private void cbMHD_CheckedChanged(object sender, EventArgs e)
        {
            // license
            if (oDpr6YY2UNt.Checked && !Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                // Unticking raises CheckedChanged again, but Checked is then false, so the handler
                // does not repeat.
                oDpr6YY2UNt.Checked = false;
                cylatroMessageBox.Show(Lang.get("license_error_01"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same pattern as the handler above, with its own message key; it checks the same license
        /// constant.
        /// </summary>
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

        /// <summary>
        /// Disposes the designer's components container when disposing managed resources, then lets
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
