// Written: the customer print texts' management window; the first commit holds only the print texts' models
// (Models/IKundenDrucktext, IKundenDrucktextSprache), no window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Models;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Resources;
using privaNix;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Classes.Einstellungen.KundenDrucktexte
{
    /// <summary>
    /// The print texts in a list (left) and the selected one's name and, in the chosen language, its texts for quotations,
    /// orders, invoices, delivery notes and credit notes (right). OK deletes the removed print texts and writes the others.
    /// </summary>
    internal class KundenDrucktextVerwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// This is the caller's list itself: Neu adds to it, Loeschen removes from it, and
        /// Speichern writes each entry left in it.
        /// </summary>
        private readonly List<KundenDrucktext> _drucktexte;
        /// <summary>
        /// Print texts removed in the window are deleted in the database only when OK saves. A
        /// removed one that was never saved has key 0, so its Delete writes nothing.
        /// </summary>
        private readonly List<KundenDrucktext> _geloescht = new List<KundenDrucktext>();
        private readonly System.Windows.Forms.ListView _lvDrucktexte;
        private readonly GroupBox _gbDrucktext;
        private readonly TextBox _tbBezeichnung;
        private readonly ComboBox _cbSprache;
        /// <summary>
        /// Holds one text box per document kind, keyed by the KundenDrucktextSprache property it
        /// edits. The key is the property name that is read and written by reflection.
        /// </summary>
        private readonly Dictionary<string, TextBox> _texte = new Dictionary<string, TextBox>();
        private KundenDrucktext _drucktext;
        /// <summary>
        /// True while the window fills its boxes from the model, so their TextChanged handlers
        /// neither write the shown values back nor refresh the list.
        /// </summary>
        private bool _bLaedt;

        public KundenDrucktextVerwaltungForm(List<KundenDrucktext> drucktexte, IList<cylatroSpracheused> sprachen)
        {
            _drucktexte = drucktexte;
            Name = nameof(KundenDrucktextVerwaltungForm);
            Text = KundenDrucktexteResources.Verwaltung_Titel;
            Size = new System.Drawing.Size(860, 560);

            _lvDrucktexte = new System.Windows.Forms.ListView { Name = "lvDrucktexte", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            _lvDrucktexte.Columns.Add(KundenDrucktexteResources.Bezeichnung, 180);
            _lvDrucktexte.Columns.Add(KundenDrucktexteResources.AlleSprachen, 90);
            // Without exactly one selected row, Anzeigen gets null and the edit side is cleared
            // and disabled.
            _lvDrucktexte.SelectedIndexChanged += (sender, e) => Anzeigen(_lvDrucktexte.SelectedItems.Count == 1 ? (KundenDrucktext)_lvDrucktexte.SelectedItems[0].Tag : null);
            var btnNeu = new Button { Name = "btnNeu", Text = KundenDrucktexteResources.Neu, AutoSize = true };
            btnNeu.Click += (sender, e) => Neu();
            var btnLoeschen = new Button { Name = "btnLoeschen", Text = KundenDrucktexteResources.Loeschen, AutoSize = true };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnNeu, btnLoeschen });
            var gbDrucktexte = new GroupBox { Text = KundenDrucktexteResources.Verwaltung_Titel, Dock = DockStyle.Fill };
            gbDrucktexte.Controls.Add(_lvDrucktexte);
            gbDrucktexte.Controls.Add(pnlButtons);

            _tbBezeichnung = new TextBox { Name = "tbBezeichnung", Dock = DockStyle.Top };
            // Each keystroke in the name box goes straight into the selected print text and into
            // its list row.
            _tbBezeichnung.TextChanged += (sender, e) =>
            {
                if (_bLaedt || _drucktext == null)
                    return;
                _drucktext.Bezeichnung = _tbBezeichnung.Text;
                ListeAktualisieren();
            };
            _cbSprache = new ComboBox { Name = "cbSprache", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(cylatroSpracheused.cNameDeu) };
            _cbSprache.Items.AddRange(sprachen.Cast<object>().ToArray());
            _cbSprache.SelectedIndexChanged += (sender, e) => TexteAnzeigen();
            var pnlTexte = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            pnlTexte.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlTexte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each pair is the property name of one document kind and its label. The five rows
            // share the panel height at 20 percent each.
            foreach ((string cName, string cText) in new[]
                     {
                         (nameof(KundenDrucktextSprache.Angebotstext), KundenDrucktexteResources.Angebotstext), (nameof(KundenDrucktextSprache.Auftragstext), KundenDrucktexteResources.Auftragstext),
                         (nameof(KundenDrucktextSprache.Rechnungstext), KundenDrucktexteResources.Rechnungstext), (nameof(KundenDrucktextSprache.Lieferscheintext), KundenDrucktexteResources.Lieferscheintext),
                         (nameof(KundenDrucktextSprache.Gutschrifttext), KundenDrucktexteResources.Gutschrifttext)
                     })
            {
                var tbText = new TextBox { Name = "tb" + cName, Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Height = 60 };
                // tbText is declared inside the loop, so each handler sends the text of its own
                // box under its own property name.
                tbText.TextChanged += (sender, e) => TextUebernehmen(cName, tbText.Text);
                _texte[cName] = tbText;
                pnlTexte.RowStyles.Add(new RowStyle(SizeType.Percent, 20));
                pnlTexte.Controls.Add(new Label { Text = cText, AutoSize = true });
                pnlTexte.Controls.Add(tbText);
            }

            _gbDrucktext = new GroupBox { Dock = DockStyle.Fill, Enabled = false };
            // Top-docked controls added later dock first. From the top down this shows the name
            // label, the name box, the language label and the language box, with the text panel
            // filling the rest.
            _gbDrucktext.Controls.AddRange(new Control[]
            {
                pnlTexte, _cbSprache, new Label { Text = KundenDrucktexteResources.Sprache, Dock = DockStyle.Top, AutoSize = true }, _tbBezeichnung,
                new Label { Text = KundenDrucktexteResources.Bezeichnung, Dock = DockStyle.Top, AutoSize = true }
            });

            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 320 };
            split.Panel1.Controls.Add(gbDrucktexte);
            split.Panel2.Controls.Add(_gbDrucktext);
            var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
            oFooter.AssignToForm(this);
            DialogFooter = oFooter;
            Controls.Add(split);
            Controls.Add(oFooter);

            // Selecting the first language gives TextInSprache a language to look up. With no
            // languages in use nothing is selected and the text boxes stay empty.
            if (_cbSprache.Items.Count > 0)
                _cbSprache.SelectedIndex = 0;
            ListeAnzeigen();
            // Closing with OK saves first and cancels the close when saving fails, so the edits
            // stay on screen. Cancel closes without writing.
            FormClosing += (sender, e) => e.Cancel = DialogResult == DialogResult.OK && !Speichern();
        }

        /// <summary>The footer with OK and Cancel.</summary>
        public cylatroDialogFooter DialogFooter { get; }

        /// <summary>
        /// The selected print text's entry for the selected language, or null when no print text or
        /// no language is selected or no entry exists for it. For example, with language 2 selected
        /// it picks the entry whose InterneSprachenNummer is 2.
        /// </summary>
        private KundenDrucktextSprache TextInSprache => _drucktext?.Texte.FirstOrDefault(t => t.InterneSprachenNummer == ((_cbSprache.SelectedItem as cylatroSpracheused)?.kSprache ?? 0));

        /// <summary>
        /// Rebuilds all rows, each with two empty cells that ListeAktualisieren fills. The Tag
        /// carries the model for selection and refresh.
        /// </summary>
        private void ListeAnzeigen()
        {
            _lvDrucktexte.Items.Clear();
            foreach (KundenDrucktext drucktext in _drucktexte)
                _lvDrucktexte.Items.Add(new ListViewItem(new string[2]) { Tag = drucktext });
            ListeAktualisieren();
        }

        /// <summary>
        /// Rewrites the cells of the existing rows in place, so the selection survives an edit.
        /// </summary>
        private void ListeAktualisieren()
        {
            foreach (ListViewItem zeile in _lvDrucktexte.Items)
            {
                var drucktext = (KundenDrucktext)zeile.Tag;
                zeile.SubItems[0].Text = drucktext.Bezeichnung;
                // Shows Ja only when every language has at least one of the five texts.
                zeile.SubItems[1].Text = drucktext.AlleSprachenGesetztListView ? "Ja" : "Nein";
            }
        }

        private void Anzeigen(KundenDrucktext drucktext)
        {
            _drucktext = drucktext;
            _bLaedt = true;
            _tbBezeichnung.Text = drucktext?.Bezeichnung ?? "";
            _bLaedt = false;
            _gbDrucktext.Enabled = drucktext != null;
            TexteAnzeigen();
        }

        private void TexteAnzeigen()
        {
            KundenDrucktextSprache text = TextInSprache;
            _bLaedt = true;
            // Reads the property named by each box's key. When there is no entry, every box is
            // emptied.
            foreach (KeyValuePair<string, TextBox> feld in _texte)
                feld.Value.Text = text == null ? "" : (string)typeof(KundenDrucktextSprache).GetProperty(feld.Key).GetValue(text);
            _bLaedt = false;
        }

        private void TextUebernehmen(string cName, string cText)
        {
            KundenDrucktextSprache text = TextInSprache;
            // Edits made while loading, or without an entry for the selected language, are
            // dropped.
            if (_bLaedt || text == null)
                return;
            typeof(KundenDrucktextSprache).GetProperty(cName).SetValue(text, cText);
            // Refreshes the list so the Alle Sprachen column follows the edit.
            ListeAktualisieren();
        }

        private void Neu()
        {
            // A new print text has key 0 and an empty entry per language, so Save inserts it.
            KundenDrucktext drucktext = KundenDrucktext.Neu(KundenDrucktexteResources.NeuerDrucktext);
            _drucktexte.Add(drucktext);
            ListeAnzeigen();
            // Each model has exactly one row, so Single finds the new one. Selecting and showing
            // it opens it for editing.
            _lvDrucktexte.Items.Cast<ListViewItem>().Single(i => i.Tag == drucktext).Selected = true;
            Anzeigen(drucktext);
        }

        private void Loeschen()
        {
            // Nothing happens without a selected print text or unless the user answers Yes.
            if (_drucktext == null || ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(KundenDrucktexteResources.Loeschen_Frage, _drucktext.Bezeichnung), Text, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            _drucktexte.Remove(_drucktext);
            _geloescht.Add(_drucktext);
            // Clears and disables the edit side before the list is rebuilt without the removed
            // print text.
            Anzeigen(null);
            ListeAnzeigen();
        }

        private bool Speichern()
        {
            try
            {
                // Deletes go first. The list is then cleared, so pressing OK again after a later
                // failure does not delete again.
                foreach (KundenDrucktext drucktext in _geloescht)
                    drucktext.Delete();
                _geloescht.Clear();
                // Every remaining print text is written, changed or not, since Save rewrites its
                // name and all its language rows.
                foreach (KundenDrucktext drucktext in _drucktexte)
                    drucktext.Save();
                return true;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                // Returning false makes FormClosing cancel the close after the error is shown.
                return false;
            }
        }
    }
}
