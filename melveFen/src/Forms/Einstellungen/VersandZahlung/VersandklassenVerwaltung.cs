/*
 * Lets the user maintain shipping classes in a dialog, writing nothing to the database until
 * Speichern runs. The constructor loads every class from cylatroVersandklasseList.FindAll into the
 * list view and keeps each object in its item's Tag. That Tag is the only link between a row and
 * its object, and label editing, removal and saving all go through it. Hinzufuegen adds an unsaved
 * object. Loeschen moves stored, unreferenced classes into lEntfernt. Speichern deletes those,
 * then saves every object still listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The shipping classes of the articles (tVersandklasse): names are edited in the list, classes added and removed;
    /// Save writes the changes. A class that articles still hold is not removed.
    /// </summary>
    public class VersandklassenVerwaltung : talteNor.cylatroForm.cylatroForm
    {
        private readonly IMessageWindowService _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        private readonly privaNix.cylatroDialogHeader pnlHeader = new privaNix.cylatroDialogHeader { Dock = DockStyle.Top, Height = 60 };
        private readonly ToolStrip tsAktionen = new ToolStrip { Dock = DockStyle.Top };
        private readonly ListView lvVersandklassen = new ListView { Name = "lvVersandklassen", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, LabelEdit = true };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnAbbrechen = new Button { Name = "btnAbbrechen", Text = VersandklassenResources.VersandklassenVerwaltung_Button_Footer_Abbrechen, DialogResult = DialogResult.Cancel };
        private readonly Button btnSpeichern = new Button { Name = "btnSpeichern", Text = VersandklassenResources.VersandklassenVerwaltung_Button_Footer_Speichern };
        /// <summary>
        /// Holds only stored classes (kVersandklasse &gt; 0) removed from the list, because a class
        /// added in this session has no row to delete.
        /// </summary>
        private readonly List<cylatroVersandklasse> lEntfernt = new List<cylatroVersandklasse>();

        public VersandklassenVerwaltung()
        {
            Text = VersandklassenResources.VersandklassenVerwaltung_String_Text_Versand;
            Width = 480;
            Height = 420;
            pnlHeader.Text = VersandklassenResources.VersandklassenVerwaltung_Header_HeaderTitle;
            pnlHeader.Description = VersandklassenResources.VersandklassenVerwaltung_Header_HeaderDescription;
            pnlHeader.HelpText = VersandklassenResources.VersandklassenVerwaltung_Header_HotLinkTitle;
            tsAktionen.Items.Add(new ToolStripButton(VersandklassenResources.VersandklassenVerwaltung_Button_Anlegen, null, (sender, e) => Hinzufuegen(), "tsbAnlegen")
                { ToolTipText = VersandklassenResources.VersandklassenVerwaltung_ToolStrip_Hinzufuegen });
            tsAktionen.Items.Add(new ToolStripButton(VersandklassenResources.VersandklassenVerwaltung_Button_Loeschen, null, (sender, e) => Loeschen(), "tsbLoeschen")
                { ToolTipText = VersandklassenResources.VersandklassenVerwaltung_ToolStrip_Loeschen });
            lvVersandklassen.Columns.Add(VersandklassenResources.ListViewExHeader_Name, 400);
            lvVersandklassen.AfterLabelEdit += (sender, e) =>
            {
                // Label is null when the user cancels the edit, so the object keeps its old name.
                if (e.Label != null)
                {
                    ((cylatroVersandklasse)lvVersandklassen.Items[e.Item].Tag).cName = e.Label;
                }
            };
            btnSpeichern.Click += (sender, e) => Speichern();
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            Controls.Add(lvVersandklassen);
            Controls.Add(tsAktionen);
            Controls.Add(pnlButtons);
            Controls.Add(pnlHeader);
            // Escape triggers btnAbbrechen, whose Cancel result closes the form without calling
            // Speichern.
            CancelButton = btnAbbrechen;
            foreach (cylatroVersandklasse oVersandklasse in cylatroVersandklasseList.FindAll())
            {
                lvVersandklassen.Items.Add(new ListViewItem(oVersandklasse.cName) { Tag = oVersandklasse });
            }
        }

        private void Hinzufuegen()
        {
            // The new object uses the add button's caption as its default name and has no key yet,
            // so Loeschen drops it without a database check.
            var oVersandklasse = new cylatroVersandklasse { cName = VersandklassenResources.VersandklassenVerwaltung_Button_Anlegen };
            ListViewItem oItem = lvVersandklassen.Items.Add(new ListViewItem(oVersandklasse.cName) { Tag = oVersandklasse });
            // Selecting the item only highlights it; it does not start a label edit.
            oItem.Selected = true;
        }

        /// <summary>
        /// Removes the chosen classes from the list; a stored class that articles still hold stays, and the user is told
        /// in how many.
        /// </summary>
        private void Loeschen()
        {
            // The selection is copied first because removing items from the ListView while
            // iterating SelectedItems would change that collection mid-loop.
            foreach (ListViewItem oItem in lvVersandklassen.SelectedItems.Cast<ListViewItem>().ToList())
            {
                var oVersandklasse = (cylatroVersandklasse)oItem.Tag;
                if (oVersandklasse.kVersandklasse > 0)
                {
                    // Counts the articles that use this class; for example, a result of "3" blocks
                    // removal and the message names the class and the count 3.
                    int nArtikel = int.Parse(DB.getScalar("SELECT COUNT(*) FROM tArtikel WHERE kVersandklasse = @kVersandklasse", new pelriTix("@kVersandklasse", oVersandklasse.kVersandklasse)));
                    if (nArtikel > 0)
                    {
                        _messageWindowService.ShowMessage(string.Format(VersandklassenResources.VersandklassenVerwaltung_MessageBox_Versandklasse_Noch_In_Artikel, oVersandklasse.cName, nArtikel),
                            VersandklassenResources.VersandklassenVerwaltung_Nicht_Geloescht_Versandklasse);
                        // Skipping the removal leaves the item listed, so Speichern saves it again
                        // unchanged.
                        continue;
                    }
                    lEntfernt.Add(oVersandklasse);
                }
                // Items with key 0 come straight here and are just dropped, since they were never
                // stored.
                lvVersandklassen.Items.Remove(oItem);
            }
        }

        /// <summary>Deletes the removed classes, then writes the new and the renamed ones.</summary>
        private void Speichern()
        {
            foreach (cylatroVersandklasse oVersandklasse in lEntfernt)
            {
                oVersandklasse.deleteInDB();
            }
            // Every remaining item is saved, whether new, renamed or untouched, because no change
            // tracking is kept.
            foreach (cylatroVersandklasse oVersandklasse in lvVersandklassen.Items.Cast<ListViewItem>().Select(oItem => (cylatroVersandklasse)oItem.Tag))
            {
                oVersandklasse.saveInDB();
            }
            // OK tells the caller that the changes were written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
