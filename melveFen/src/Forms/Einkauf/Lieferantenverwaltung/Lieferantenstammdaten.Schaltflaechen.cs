/*
 * Handles the buttons and the discount-tier grid of the supplier master data form. Contacts, bank
 * accounts and discount tiers are edited in memory on nativeLief. Removed entries that were loaded
 * from the database wait in lAnsprechpartnerDelete, lKontodatenDelete and lRabattstaffelnDelete.
 * Only btnSpeichern_Click writes any of this to the database: first the supplier row, then the
 * child rows, then the queued deletions, then the delivery countries, and finally it closes the
 * dialog with OK. The other handlers open helper dialogs (postcode search, contact, bank account,
 * statistics, printing) or start the browser.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes;
using melveFen.Properties;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using lanvaFen.Linq;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using melveFen.Classes.Ausgabe;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung;

#endregion

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    public partial class Lieferantenstammdaten : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Runs only when CheckDataValid passes, otherwise the form stays open with nothing
        /// written. The supplier is saved before its child rows, which take its kLieferant. Updates
        /// and inserts come before the queued deletions.
        /// </summary>
        private void btnSpeichern_Click(object sender, System.EventArgs e)
        {
            if (CheckDataValid())
            {
                // A network supplier's fulfilment settings are saved first; an error aborts the save.
                if (!FulfillmentEinstellungenSpeichern())
                {
                    return;
                }

                // A fresh copy of the stored supplier, taken before any form values are written to
                // nativeLief, so the old and new dropshipping and purchase-list flags can be
                // compared.
                cylatroLieferant gespeicherterLieferant = new cylatroLieferant(nativeLief.kLieferant);
                cylatroLiefartikelList lieferantenArtikel = new cylatroLiefartikelList();
                lieferantenArtikel.FillFromLieferant(nativeLief.kLieferant, false);
                // The cast expects a company to be selected; the warehouse is optional and is
                // assigned only when one is chosen.
                nativeLief.nStandardFirma = ((cylatroFirma) comboBoxStandardfirma.SelectedValueObject).kFirma;
                if (comboBoxStandardlager.SelectedValueObject != null)
                {
                    nativeLief.nStandardLager = ((cylatroWarenlager) comboBoxStandardlager.SelectedValueObject).kWarenLager;
                }

                // Dropshipping switched on: the question is asked only when at least one supplier
                // article is not yet marked 1. "No" leaves the articles unchanged.
                if (gespeicherterLieferant.nDropshipping != 1 && dropshippingSupport.Checked)
                {
                    if (lieferantenArtikel.Any((cylatroLiefartikel o) => o.nDropShipping != 1) && cylatroMessageBox.Show(Resources.LieferantStammdaten_Speichern_zusätzliche_Artikel_müssen_Dropshpping_zugewiesen_werden,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                        DialogResult.Yes)
                    {
                        nativeLief.setAlleLieferantenArtikelDropshipping(1);
                    }
                }
                else if (gespeicherterLieferant.nDropshipping == 1 && !dropshippingSupport.Checked)
                {
                    if (lieferantenArtikel.Any(delegate(cylatroLiefartikel o)
                    {
                        int nDropshipping = o.nDropShipping;
                        return nDropshipping == 1;
                    }))
                    {
                        if (cylatroMessageBox.Show(Resources.LieferantStammdaten_Speichern_alle_Dropshipping_zurücksetzen, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) ==
                            DialogResult.Yes)
                        {
                            nativeLief.setAlleLieferantenArtikelDropshipping(0);
                        }
                        else
                        {
                            // Declining the reset keeps the supplier's dropshipping flag at 1 even
                            // though the checkbox is cleared.
                            nativeLief.nDropshipping = 1;
                        }
                    }
                }

                // Only for a supplier already stored (kLieferant > 0) whose purchase-list block
                // goes from off to on; the entries are cleared once, at the moment of the switch.
                if (gespeicherterLieferant.kLieferant > 0 && !gespeicherterLieferant.FürEinkaufslisteGesperrt && nativeLief.FürEinkaufslisteGesperrt)
                {
                    nativeLief.ClearFromEinkaufsliste();
                }

                nativeLief.DropshippingBeiNachnahme = cbDropshippingBeiNachnahme.Checked;
                // FilledFromDB chooses between an update and an insert of the supplier row.
                if (nativeLief.FilledFromDB)
                {
                    nativeLief.updateInDB();
                }
                else
                {
                    // kAdresse is set from SQL Server's IDENT_CURRENT for table 'lieferant' before
                    // the insert.
                    nativeLief.SetValue("kAdresse", DB.getScalar("SELECT IDENT_CURRENT('lieferant')"));
                    nativeLief.insertInDB();
                }

                // Each tier gets the supplier key. Only tiers with both fAb and fRabatt above zero
                // are written. This skips the empty trailing row that
                // lvRabattStaffel_SubItemEndEditing always adds, and any half-filled row such as
                // fAb 10, fRabatt 0.
                foreach (cylatroLieferantrabattstaffel stammdatenRabattStaffel in nativeLief.RabattStaffel)
                {
                    stammdatenRabattStaffel.kLieferant = nativeLief.kLieferant;
                    if (stammdatenRabattStaffel.fAb > 0.0 && stammdatenRabattStaffel.fRabatt > 0.0)
                    {
                        if (stammdatenRabattStaffel.FilledFromDB)
                        {
                            stammdatenRabattStaffel.updateInDB();
                        }
                        else
                        {
                            stammdatenRabattStaffel.insertInDB();
                        }
                    }
                }

                // Every contact and bank account in memory is written, with no content check. New
                // ones are inserted and loaded ones updated.
                foreach (cylatroAnsprechpartner ansprechpartner in nativeLief.Ansprechpartner)
                {
                    ansprechpartner.kLieferant = nativeLief.kLieferant;
                    if (ansprechpartner.FilledFromDB)
                    {
                        ansprechpartner.updateInDB();
                    }
                    else
                    {
                        ansprechpartner.insertInDB();
                    }
                }

                foreach (cylatroKontodaten kontoDaten in nativeLief.KontoDaten)
                {
                    kontoDaten.kLieferant = nativeLief.kLieferant;
                    if (kontoDaten.FilledFromDB)
                    {
                        kontoDaten.updateInDB();
                    }
                    else
                    {
                        kontoDaten.insertInDB();
                    }
                }

                // Queued removals are deleted only here, so closing the form without saving leaves
                // them in the database.
                foreach (cylatroLieferantrabattstaffel obsoleterRabatt in lRabattstaffelnDelete)
                {
                    obsoleterRabatt.Delete();
                }

                foreach (cylatroAnsprechpartner obsoleterAnsprechpartner in lAnsprechpartnerDelete)
                {
                    obsoleterAnsprechpartner.Delete();
                }

                foreach (cylatroKontodaten obsoleteKontodaten in lKontodatenDelete)
                {
                    obsoleteKontodaten.Delete();
                }

                // When the flag is set, every article row whose kLieferant is this supplier gets
                // kLieferant = 0.
                if (bWaehrungshinweisAngezeigt)
                {
                    DB.executeCommandSQL("UPDATE Artikel SET kLieferant = 0 WHERE kLieferant = @kLieferant", new pelriTix("@kLieferant", nativeLief.kLieferant));
                }

                // Delivery countries are replaced only when at least one is checked. With none
                // checked, the stored countries stay as they were.
                if (lvLieferlaender.CheckedCYLATROObjects.Count > 0)
                {
                    // The old set is deleted as a whole before the checked countries are inserted
                    // anew; each new row takes its country code from the checked object's "cISO"
                    // value.
                    cylatroLieferanterlaubtelieferlaenderList bisherigeLieferlaender = cylatroLieferanterlaubtelieferlaenderList.FindByLieferant(nativeLief.kLieferant);
                    if (bisherigeLieferlaender.Any())
                    {
                        bisherigeLieferlaender.deleteInDB(true);
                    }

                    cylatroLieferanterlaubtelieferlaenderList neueLieferlaender = new cylatroLieferanterlaubtelieferlaenderList();
                    foreach (cylatroObject checkedCYLATROObject in lvLieferlaender.CheckedCYLATROObjects)
                    {
                        cylatroLieferanterlaubtelieferlaender lieferland = new cylatroLieferanterlaubtelieferlaender();
                        lieferland.cIso = checkedCYLATROObject.GetStringOrDefault("cISO");
                        lieferland.kLieferant = nativeLief.kLieferant;
                        neueLieferlaender.Add(lieferland);
                    }

                    if (neueLieferlaender.Any())
                    {
                        neueLieferlaender.insertInDB(false);
                    }
                }

                // Setting DialogResult to OK before Close tells the caller that the save
                // completed.
                base.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Copies postcode and town from the search dialog, then looks for the combo entry whose
        /// Name equals the returned country.
        /// </summary>
        private void btnPlzSuche_Click(object sender, System.EventArgs e)
        {
            Postleitzahlen postleitzahlen = new Postleitzahlen();
            if (postleitzahlen.ShowDialog() == DialogResult.OK)
            {
                textBoxPlz.Text = postleitzahlen.cPLZ;
                textBoxOrt.Text = postleitzahlen.cOrt;
                foreach (cylatroComboBoxFilterItem item in comboBoxLand.Items)
                {
                    if (!string.Equals(item.Name, postleitzahlen.SelectedLand))
                    {
                        continue;
                    }

                    // The matching country is already selected: the loop ends without reselecting
                    // and without calling CLTH2JkM1dB.
                    if (comboBoxLand.SelectedItem == item)
                    {
                        break;
                    }

                    // A different entry is selected, CLTH2JkM1dB is called once, and the loop
                    // ends. If no entry matches, the country selection is left unchanged.
                    comboBoxLand.SelectedItem = item;
                    CLTH2JkM1dB();
                    return;
                }
            }
        }

        private void btnWebseiteOeffnen_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxWebseite.Text))
            {
                cylatroMessageBox.Show("Es wurde keine Email-Adresse angegeben.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                if (textBoxWebseite.Text.StartsWith("http://") || textBoxWebseite.Text.StartsWith("https://"))
                {
                    Process.Start(textBoxWebseite.Text);
                }
                else
                {
                    Process.Start("http://" + textBoxWebseite.Text);
                }
            }
            catch
            {
                cylatroMessageBox.ShowError("Fehler beim Öffnen", "Die aktuelle Zeichenkette konnte nicht im Browser geöffnet werden.", "Prüfen Sie die Adresse und versuchen Sie es erneut.");
            }
        }

        /// <summary>
        /// The new contact is kept only in memory and in the list view; it reaches the database on
        /// save.
        /// </summary>
        private void btnAnsprechpartnerHinzufuegen_Click(object sender, System.EventArgs e)
        {
            using (Ansprechpartner ansprechpartner = new Ansprechpartner(new cylatroAnsprechpartner()))
            {
                if (ansprechpartner.ShowDialog() == DialogResult.OK)
                {
                    nativeLief.Ansprechpartner.Add(ansprechpartner.myAnsprechpartner);
                    lvAnsprechpartner.setDataObjectList(nativeLief.Ansprechpartner, KeepOrderBy: false);
                }
            }
        }

        private void btnAnsprechpartnerBearbeiten_Click(object sender, System.EventArgs e)
        {
            // Editing needs exactly one selected row; zero or several selections show the message
            // and return.
            if (lvAnsprechpartner.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Bitte wählen Sie genau einen Ansprechpartner. Um mehrere Ansprechpartner bearbeiten zu können, wählen Sie erst ihre Artikelvorgabekategorie aus.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Both edit buttons share ListeneintragBearbeiten, which is given the list view to
            // work on.
            ListeneintragBearbeiten(lvAnsprechpartner);
        }

        private void btnAnsprechpartnerLoeschen_Click(object sender, System.EventArgs e)
        {
            if (lvAnsprechpartner.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Bitte wählen Sie genau einen Ansprechpartner. Um mehrere Ansprechpartner bearbeiten zu können, wählen Sie erst ihre Artikelvorgabekategorie aus.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // The list view's selected index is used to fetch the bound contact object.
            int index = lvAnsprechpartner.SelectedIndices[0];
            cylatroAnsprechpartner ansprechpartner = (cylatroAnsprechpartner) lvAnsprechpartner.GetObjectAt(index);
            // Only contacts loaded from the database ask for confirmation. A contact added in this
            // session is removed without a question.
            if (ansprechpartner.FilledFromDB && cylatroMessageBox.Show(string.Format("Möchten Sie den Ansprechpartner '{0}' wirklich entfernen ?", ansprechpartner.cName), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                DialogResult.No)
            {
                return;
            }

            nativeLief.Ansprechpartner.Remove(ansprechpartner);
            if (ansprechpartner.FilledFromDB)
            {
                // Only database-loaded contacts are queued for deletion; unsaved ones are simply
                // dropped from the in-memory list.
                lAnsprechpartnerDelete.Add(ansprechpartner);
            }

            lvAnsprechpartner.setDataObjectList(nativeLief.Ansprechpartner, KeepOrderBy: false);
        }

        /// <summary>
        /// Rebuilds the tier list after a cell edit. The rebuild runs only when the edited row is
        /// complete (both values above zero) or fully empty (both exactly 0.0). A half-filled row
        /// such as fAb 10, fRabatt 0 leaves the list as it is until the row is finished.
        /// </summary>
        private void lvRabattStaffel_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            cylatroLieferantrabattstaffel staffel = (cylatroLieferantrabattstaffel) e.Object;
            if ((staffel.fAb > 0.0 && staffel.fRabatt > 0.0) || (staffel.fAb == 0.0 && staffel.fRabatt == 0.0))
            {
                cylatroLieferantrabattstaffelList staffelListe = new cylatroLieferantrabattstaffelList();
                foreach (cylatroLieferantrabattstaffel dataObject in lvRabattStaffel.DataObjectList)
                {
                    // Rows with either value above zero are kept. Fully empty rows are dropped,
                    // and those loaded from the database are queued for deletion on save.
                    if (dataObject.fAb > 0.0 || dataObject.fRabatt > 0.0)
                    {
                        staffelListe.Add(dataObject);
                    }
                    else if (dataObject.FilledFromDB)
                    {
                        lRabattstaffelnDelete.Add(dataObject);
                    }
                }

                // Sorts by the from-quantity. Example: rows (50, 3%), (10, 2%), (0, 0) become (10,
                // 2%), (50, 3%). The empty row is dropped; as it is new, it is not queued.
                IOrderedEnumerable<cylatroLieferantrabattstaffel> sortiert = staffelListe.OrderBy((cylatroLieferantrabattstaffel o) => o.fAb);
                staffelListe = new cylatroLieferantrabattstaffelList();
                foreach (cylatroLieferantrabattstaffel item in sortiert)
                {
                    staffelListe.Add(item);
                }

                nativeLief.RabattStaffel = staffelListe;
            }

            // Ensures there is always one empty row to type into. If the last row is complete, a
            // blank tier is appended; if the list is empty, a first blank tier is added. In the
            // example above, a blank row follows (50, 3%).
            if (nativeLief.RabattStaffel.Count > 0)
            {
                staffel = nativeLief.RabattStaffel[nativeLief.RabattStaffel.Count - 1];
                if (staffel.fAb > 0.0 && staffel.fRabatt > 0.0)
                {
                    cylatroLieferantrabattstaffel neueZeile = new cylatroLieferantrabattstaffel();
                    nativeLief.RabattStaffel.Add(neueZeile);
                }
            }
            else
            {
                cylatroLieferantrabattstaffel ersteZeile = new cylatroLieferantrabattstaffel();
                nativeLief.RabattStaffel.Add(ersteZeile);
            }

            // The grid is rebound to the rebuilt list, with the current sort order discarded.
            lvRabattStaffel.setDataObjectList(nativeLief.RabattStaffel, KeepOrderBy: false);
        }

        private void btnBankverbindungHinzufuegen_Click(object sender, System.EventArgs e)
        {
            // The dialog gets a new bank record and the supplier's company name. On OK the record
            // is kept in memory until save.
            using (LieferantBankverbindungAdd lieferantBankverbindungAdd = new LieferantBankverbindungAdd(new cylatroKontodaten(), nativeLief.cFirma))
            {
                if (lieferantBankverbindungAdd.ShowDialog() == DialogResult.OK)
                {
                    nativeLief.KontoDaten.Add(lieferantBankverbindungAdd.KontoDaten);
                    lvBankverbindungen.setDataObjectList(nativeLief.KontoDaten, KeepOrderBy: false);
                }
            }
        }

        private void btnBankverbindungBearbeiten_Click(object sender, System.EventArgs e)
        {
            // Editing a bank account needs exactly one selected row, like editing contacts.
            if (lvBankverbindungen.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Bitte wählen Sie genau eine Kontobankverbindung.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            ListeneintragBearbeiten(lvBankverbindungen);
        }

        /// <summary>
        /// Works like contact removal: confirmation only for stored accounts, unsaved ones dropped
        /// at once, stored ones queued in lKontodatenDelete.
        /// </summary>
        private void btnBankverbindungLoeschen_Click(object sender, System.EventArgs e)
        {
            if (lvBankverbindungen.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Bitte wählen Sie genau eine Kontobankverbindung.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            int index = lvBankverbindungen.SelectedIndices[0];
            cylatroKontodaten kontodaten = (cylatroKontodaten) lvBankverbindungen.GetObjectAt(index);
            if (kontodaten.FilledFromDB && cylatroMessageBox.Show("Möchten Sie diese Bankverbindung wirklich entfernen ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                DialogResult.No)
            {
                return;
            }

            nativeLief.KontoDaten.Remove(kontodaten);
            if (kontodaten.FilledFromDB)
            {
                lKontodatenDelete.Add(kontodaten);
            }

            lvBankverbindungen.setDataObjectList(nativeLief.KontoDaten, KeepOrderBy: false);
        }

        /// <summary>
        /// The statistics window opens only with the supplier-statistics right. It is shown
        /// non-modally (Show rather than ShowDialog), so the form stays usable.
        /// </summary>
        private void btnStatistik_Click(object sender, System.EventArgs e)
        {
            if (!Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.Statistik_Einkauf_Artikel_Lieferantenstatistik))
            {
                cylatroMessageBox.Show($"Diese Funktionalität steht exklusiv für den Cylatro-Wawi Auto Sync Dienst von CYLATRO zur Verfügung. Diese ist unter der E-Mail-Adresse stammdatenpflege@vendor.example erhältlich.{Environment.NewLine}Für die Zugriffsrechte setzen Sie sich bitte mit dem Support von Cylatro - Software in Verbindung: www.vendor.example/support",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                Statistik.Lieferantenstatistik lieferantenstatistik = new Statistik.Lieferantenstatistik(nativeLief.kLieferant);
                lieferantenstatistik.Show();
            }
        }

        /// <summary>
        /// Builds an address output element for this supplier's key. What happens next depends on
        /// the number of available template sets: none shows a hint, exactly one runs output
        /// directly through Execute, and two or more go through Erweitert.
        /// </summary>
        private void btnDrucken_Click(object sender, System.EventArgs e)
        {
            AddressAusgabeElement addressAusgabeElement = AddressAusgabeElement.CreateBySupplierId(nativeLief.kLieferant.Yield());
            AusgabeEinstellungen ausgabeEinstellungen = new AusgabeEinstellungen(addressAusgabeElement);
            switch (ausgabeEinstellungen.Drucken.AvailableTemplateSets.Count())
            {
                case 0:
                    cylatroMessageBox.Show(Resources.NokeineVorlage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    break;
                case 1:
                    AusgabeController.Instance.Execute(addressAusgabeElement, ausgabeEinstellungen);
                    break;
                default:
                    AusgabeController.Instance.Erweitert(addressAusgabeElement, ausgabeEinstellungen);
                    break;
            }
        }
    }
}
