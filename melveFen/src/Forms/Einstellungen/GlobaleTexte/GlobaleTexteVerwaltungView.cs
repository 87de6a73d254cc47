// Written: the management of the global text building blocks; the first commit does not hold this screen, only its
// texts (GlobaleTextBausteineResources, GlobaleTexteVerwaltungView_*, GlobaleTexteBrowserView_*, GlobaleTexteEditorView_*).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.GlobaleTexte.Resources;
using melveFen.Models.MVCModels.Sprache;
using prireTec;
using prireTec.classes.Models.Sprache.Interface;
using privaNix;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.GlobaleTexte
{
    /// <summary>
    /// The global text building blocks: groups (tGlobaleTexteGruppe) holding contents (tGlobaleTexteInhalt with their
    /// description), each with a value per language in use (tGlobaleTexteInhaltSprache); tables chosen, no file names
    /// them. The tree (left) adds groups and contents, renames them in place (a group's name only once) and deletes
    /// them (a group with its contents once confirmed); the editor (right) shows the marked content's description and
    /// its value in the chosen language. Speichern refuses a group name twice (two new groups keep the name they were
    /// added with) and contents without a name or with a name twice in a group,
    /// drops empty groups once confirmed and writes everything; Abbrechen asks before losing changes.
    /// </summary>
    public class GlobaleTexteVerwaltungView : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The in-memory model that Speichern writes. Each tree node's Tag holds the same Gruppe or
        /// Inhalt object, so edits in the tree and in the editor change this list directly.
        /// </summary>
        private readonly List<Gruppe> _gruppen = new List<Gruppe>();
        /// <summary>
        /// Keys of saved groups that were deleted in the dialog. Only keys above 0 are added,
        /// because new groups have no row yet; the deletes happen on the next Speichern.
        /// </summary>
        private readonly List<int> _geloeschteGruppen = new List<int>();
        /// <summary>
        /// Keys of saved contents that were deleted, either one by one or together with their
        /// group. They are deleted before any other write in Speichern.
        /// </summary>
        private readonly List<int> _geloeschteInhalte = new List<int>();
        private readonly TreeView _tvTexte;
        private readonly GroupBox _gbEditor;
        private readonly TextBox _tbBeschreibung;
        private readonly ComboBox _cbSprache;
        private readonly TextBox _tbWert;
        /// <summary>
        /// The content shown in the editor, or null when a group or nothing is marked.
        /// </summary>
        private Inhalt _inhalt;
        /// <summary>
        /// Set while code fills the text boxes, so that their TextChanged handlers do not treat the
        /// new text as a user edit and write it into the model.
        /// </summary>
        private bool _bLaedt;
        /// <summary>
        /// Set by every change to the model. Abbrechen asks before closing only while this is true,
        /// and Speichern resets it.
        /// </summary>
        private bool _bGeaendert;

        public GlobaleTexteVerwaltungView()
        {
            Text = GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_InitializeLocalizations_Globale_Textbausteine;
            Size = new System.Drawing.Size(860, 560);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_InitializeLocalizations_Globale_Textbausteine,
                Description = GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_InitializeLocalizations_Hier_finden_Sie_vordefinierte_Textbausteine_und_können_selbst_Textbausteine_für_die_unterschiedlichsten_Bereiche_anlegen_
            };

            // LabelEdit lets names be typed in place, and HideSelection off keeps the marked node
            // visible while the user types in the editor. A group node's Tag is not an Inhalt, so
            // marking a group passes null to Anzeigen and disables the editor.
            _tvTexte = new TreeView { Name = "tvTexte", Dock = DockStyle.Fill, LabelEdit = true, HideSelection = false };
            _tvTexte.AfterSelect += (sender, e) => Anzeigen(e.Node?.Tag as Inhalt);
            _tvTexte.AfterLabelEdit += (sender, e) => Umbenennen(e);
            var pnlBaum = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // One button per entry, each made from a name, a text and an action. Gruppe bearbeiten
            // only starts the in-place edit when the marked node is a group.
            foreach (var (cName, cText, oAktion) in new (string, string, System.Action)[]
            {
                ("btnGruppeAnlegen", GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_anlegen, GruppeAnlegen),
                ("btnGruppeBearbeiten", GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_bearbeiten, () => { if (_tvTexte.SelectedNode?.Tag is Gruppe) _tvTexte.SelectedNode.BeginEdit(); }),
                ("btnInhaltAnlegen", GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Inhalt_anlegen, InhaltAnlegen),
                ("btnLoeschen", GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Löschen, Loeschen)
            })
            {
                var oButton = new Button { Name = cName, Text = cText, AutoSize = true };
                oButton.Click += (sender, e) => oAktion();
                pnlBaum.Controls.Add(oButton);
            }
            var pnlLinks = new Panel { Dock = DockStyle.Left, Width = 330 };
            pnlLinks.Controls.Add(_tvTexte);
            pnlLinks.Controls.Add(pnlBaum);

            _tbBeschreibung = new TextBox { Name = "tbBeschreibung", Dock = DockStyle.Top };
            // The description goes straight into the shown content object; nothing reaches the
            // database before Speichern.
            _tbBeschreibung.TextChanged += (sender, e) => { if (!_bLaedt && _inhalt != null) { _inhalt.Beschreibung = _tbBeschreibung.Text; _bGeaendert = true; } };
            _cbSprache = new ComboBox { Name = "cbSprache", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(ISpracheUsed.DisplayMember) };
            _cbSprache.SelectedIndexChanged += (sender, e) => WertAnzeigen();
            _tbWert = new TextBox { Name = "tbWert", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            // The value is stored under the key of the language selected in the combo box.
            // Switching the language runs WertAnzeigen, which shows that language's value without
            // writing it back.
            _tbWert.TextChanged += (sender, e) =>
            {
                if (!_bLaedt && _inhalt != null && _cbSprache.SelectedItem is ISpracheUsed oSprache)
                {
                    _inhalt.Werte[oSprache.kSprache] = _tbWert.Text;
                    _bGeaendert = true;
                }
            };
            // Disabled until a content is marked in the tree.
            _gbEditor = new GroupBox { Text = GlobaleTextBausteineResources.GlobaleTexteEditorView_InitializeLocalizations_Allgemeine_Informationen, Dock = DockStyle.Fill, Enabled = false };
            // Controls docked to the same edge stack in reverse order of adding. The editor
            // therefore reads from the top: description label, description box, language label,
            // combo box, value label, and then the value box filling the rest.
            _gbEditor.Controls.Add(_tbWert);
            _gbEditor.Controls.Add(new Label { Text = GlobaleTextBausteineResources.GlobaleTexteEditorView_InitializeLocalizations_Wert, Dock = DockStyle.Top });
            _gbEditor.Controls.Add(_cbSprache);
            _gbEditor.Controls.Add(new Label { Text = GlobaleTextBausteineResources.GlobaleTexteEditorView_InitializeLocalizations_Sprache_, Dock = DockStyle.Top });
            _gbEditor.Controls.Add(_tbBeschreibung);
            _gbEditor.Controls.Add(new Label { Text = GlobaleTextBausteineResources.GlobaleTexteEditorView_InitializeLocalizations_Beschreibung, Dock = DockStyle.Top });

            var btnSpeichern = new Button { Name = "btnSpeichern", Text = GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_InitializeLocalizations_Speichern, AutoSize = true };
            // The dialog closes only after a successful save. A refused or declined save leaves it
            // open with all the edits intact.
            btnSpeichern.Click += (sender, e) => { if (Speichern()) Close(); };
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_InitializeLocalizations_Abbrechen, AutoSize = true };
            btnAbbrechen.Click += (sender, e) => Abbrechen();
            // RightToLeft puts Abbrechen at the right edge, with Speichern to its left.
            var pnlFooter = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlFooter.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });

            // The header is added last, so it docks at the very top. The footer takes the bottom
            // and the tree panel the left, and the editor fills what is left.
            Controls.Add(_gbEditor);
            Controls.Add(pnlLinks);
            Controls.Add(pnlFooter);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        /// <summary>
        /// Looked up from the default resolver each time a message is shown.
        /// </summary>
        private static IMessageWindowService Meldungen => ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();

        /// <summary>Reads the groups with their contents and values, and the languages in use.</summary>
        private void Laden()
        {
            // Selecting the first language fires SelectedIndexChanged. Because no content is shown
            // yet, WertAnzeigen only clears the value box.
            _bLaedt = true;
            foreach (ISpracheUsed oSprache in new SpracheContextRepository().GetSprachenUsed())
                _cbSprache.Items.Add(oSprache);
            if (_cbSprache.Items.Count > 0)
                _cbSprache.SelectedIndex = 0;

            // Each table is read once and indexed by its parent key: values by content key and
            // contents by group key. A key without rows gives an empty sequence, so a group with
            // no contents gets an empty list. For example, content 7 with rows for kSprache 1 and
            // 2 ends up with Werte holding keys 1 and 2.
            ILookup<int, DataRow> werte = DB.getDataRows("SELECT kGlobaleTexteInhalt, kSprache, cWert FROM dbo.tGlobaleTexteInhaltSprache").Rows
                .Cast<DataRow>().ToLookup(r => System.Convert.ToInt32(r["kGlobaleTexteInhalt"]));
            // ToLookup keeps the source order within each key, so the contents of each group stay
            // sorted by name.
            ILookup<int, DataRow> inhalte = DB.getDataRows("SELECT kGlobaleTexteInhalt, kGlobaleTexteGruppe, cName, cBeschreibung FROM dbo.tGlobaleTexteInhalt ORDER BY cName").Rows
                .Cast<DataRow>().ToLookup(r => System.Convert.ToInt32(r["kGlobaleTexteGruppe"]));
            foreach (DataRow oZeile in DB.getDataRows("SELECT kGlobaleTexteGruppe, cName FROM dbo.tGlobaleTexteGruppe ORDER BY cName").Rows)
            {
                // Groups come sorted by name, and the tree is filled in that order.
                var oGruppe = new Gruppe { Key = System.Convert.ToInt32(oZeile["kGlobaleTexteGruppe"]), Name = System.Convert.ToString(oZeile["cName"]) };
                foreach (DataRow oInhaltZeile in inhalte[oGruppe.Key])
                {
                    var oInhalt = new Inhalt
                    {
                        Key = System.Convert.ToInt32(oInhaltZeile["kGlobaleTexteInhalt"]),
                        Name = System.Convert.ToString(oInhaltZeile["cName"]),
                        Beschreibung = oInhaltZeile["cBeschreibung"] as string ?? ""
                    };
                    foreach (DataRow oWert in werte[oInhalt.Key])
                        oInhalt.Werte[System.Convert.ToInt32(oWert["kSprache"])] = oWert["cWert"] as string ?? "";
                    oGruppe.Inhalte.Add(oInhalt);
                }
                _gruppen.Add(oGruppe);
            }
            // The tree is built once the whole model is read. BeginUpdate and EndUpdate keep it
            // from redrawing for every added node.
            _tvTexte.BeginUpdate();
            foreach (Gruppe oGruppe in _gruppen)
            {
                TreeNode oKnoten = _tvTexte.Nodes.Add(oGruppe.Name);
                oKnoten.Tag = oGruppe;
                foreach (Inhalt oInhalt in oGruppe.Inhalte)
                    oKnoten.Nodes.Add(new TreeNode(oInhalt.Name) { Tag = oInhalt });
            }
            _tvTexte.EndUpdate();
            _bLaedt = false;
        }

        private void Anzeigen(Inhalt oInhalt)
        {
            // _inhalt is set first, so the text change handlers triggered below refer to the newly
            // shown content. The description is then filled with the guard on, and the value
            // follows through WertAnzeigen.
            _inhalt = oInhalt;
            _gbEditor.Enabled = oInhalt != null;
            _bLaedt = true;
            _tbBeschreibung.Text = oInhalt?.Beschreibung ?? "";
            _bLaedt = false;
            WertAnzeigen();
        }

        private void WertAnzeigen()
        {
            _bLaedt = true;
            // The value box is empty when no content is shown, no language is selected, or the
            // content has no value for that language.
            _tbWert.Text = _inhalt != null && _cbSprache.SelectedItem is ISpracheUsed oSprache && _inhalt.Werte.TryGetValue(oSprache.kSprache, out string cWert) ? cWert : "";
            _bLaedt = false;
        }

        private void GruppeAnlegen()
        {
            // The new group is named after the button text and has key 0, so Speichern inserts it.
            // Editing starts at once, and Umbenennen checks the name the user types. If the edit
            // is cancelled, the default name stays.
            var oGruppe = new Gruppe { Name = GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_anlegen };
            _gruppen.Add(oGruppe);
            TreeNode oKnoten = _tvTexte.Nodes.Add(oGruppe.Name);
            oKnoten.Tag = oGruppe;
            _tvTexte.SelectedNode = oKnoten;
            _bGeaendert = true;
            oKnoten.BeginEdit();
        }

        /// <summary>Adds a content to the marked group (or the group of the marked content).</summary>
        private void InhaltAnlegen()
        {
            // When a content is marked, its parent group node is used instead. If nothing is
            // marked, there is no group and nothing is added.
            TreeNode oGruppenKnoten = _tvTexte.SelectedNode?.Tag is Inhalt ? _tvTexte.SelectedNode.Parent : _tvTexte.SelectedNode;
            if (!(oGruppenKnoten?.Tag is Gruppe oGruppe))
                return;
            var oInhalt = new Inhalt { Name = GlobaleTextBausteineResources.GlobaleTexteBrowserView_InitializeLocalizations_Inhalt_anlegen };
            oGruppe.Inhalte.Add(oInhalt);
            var oKnoten = new TreeNode(oInhalt.Name) { Tag = oInhalt };
            oGruppenKnoten.Nodes.Add(oKnoten);
            _tvTexte.SelectedNode = oKnoten;
            _bGeaendert = true;
            oKnoten.BeginEdit();
        }

        /// <summary>Takes a name typed in the tree; a group's name that another group carries is refused.</summary>
        private void Umbenennen(NodeLabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled, and the model is left as it is.
            if (e.Label == null)
                return;
            if (e.Node.Tag is Gruppe oGruppe)
            {
                // The typed name is trimmed and compared, ignoring case, with every other group's
                // name. For example, typing " Versand " while another group is named "versand" is
                // refused.
                if (_gruppen.Any(g => g != oGruppe && string.Equals(g.Name, e.Label.Trim(), System.StringComparison.OrdinalIgnoreCase)))
                {
                    // Cancelling the edit puts the old label back in the tree, and the group keeps
                    // its old name.
                    e.CancelEdit = true;
                    Meldungen.ShowMessage(GlobaleTextBausteineResources.GlobaleTexteBrowserView_TreeViewBinderOnEndEdit_Eine_Gruppe_mit_diesem_Namen_existiert_bereits_, Text, MessageBoxButton.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The model stores the trimmed name.
                oGruppe.Name = e.Label.Trim();
            }
            else if (e.Node.Tag is Inhalt oInhalt)
            {
                // Content names are not checked here. Empty names and names used twice in a group
                // are caught by Speichern.
                oInhalt.Name = e.Label.Trim();
            }
            // Marked as changed even when the name typed is the same as before.
            _bGeaendert = true;
        }

        /// <summary>Deletes the marked content, or the marked group with its contents once confirmed.</summary>
        private void Loeschen()
        {
            TreeNode oKnoten = _tvTexte.SelectedNode;
            if (oKnoten?.Tag is Gruppe oGruppe)
            {
                // Deleting a group asks first; any answer other than Yes leaves the group and its
                // contents untouched.
                if (Meldungen.ShowMessage(GlobaleTextBausteineResources.GlobaleTexteBrowserView_DeleteSelectedItem_Das_Löschen_der_aktuellen_Gruppe_führt_dazu__dass_alle_enthaltenen_Felder_gelöscht_werden__Möchten_Sie_wirklich_fortfahren_,
                        Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                    return;
                // Only saved contents (key above 0) need a database delete. New contents disappear
                // together with the group object.
                _geloeschteInhalte.AddRange(oGruppe.Inhalte.Where(i => i.Key > 0).Select(i => i.Key));
                if (oGruppe.Key > 0)
                    _geloeschteGruppen.Add(oGruppe.Key);
                _gruppen.Remove(oGruppe);
            }
            else if (oKnoten?.Tag is Inhalt oInhalt)
            {
                if (oInhalt.Key > 0)
                    _geloeschteInhalte.Add(oInhalt.Key);
                ((Gruppe)oKnoten.Parent.Tag).Inhalte.Remove(oInhalt);
            }
            else
            {
                return;
            }
            // The node is removed after the model, so that the tree and _gruppen show the same
            // groups and contents.
            oKnoten.Remove();
            _bGeaendert = true;
        }

        private void Abbrechen()
        {
            // Closes at once when nothing has changed. With changes, any answer other than Yes
            // keeps the dialog open.
            if (_bGeaendert && Meldungen.ShowMessage(GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_FooterCancelButtonClicked_Sämtliche_nicht_gespeicherten_Änderungen_gehen_beim_Schließen_verloren__Sind_Sie_sicher__dass_Sie_die_Maske_schließen_wollen_,
                    Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            Close();
        }

        /// <summary>
        /// Writes the changes: refused while two groups share a name or a content has no name or a name twice in its group; empty groups are
        /// dropped once the user agrees. Deleted groups and contents go first, then each group with its contents and
        /// their values (the values of a content are written anew).
        /// </summary>
        public bool Speichern()
        {
            // Names are trimmed and lower-cased before comparing, so groups named "Mahnung" and
            // "mahnung " count as the same name and the save is refused. A content whose name is
            // empty or only spaces also stops the save. Nothing is written in that case, and the
            // deletion lists are kept.
            if (_gruppen.GroupBy(g => g.Name.Trim().ToLowerInvariant()).Any(n => n.Count() > 1)
                || _gruppen.Any(g => g.Inhalte.Any(i => string.IsNullOrWhiteSpace(i.Name)) || g.Inhalte.GroupBy(i => i.Name.Trim().ToLowerInvariant()).Any(n => n.Count() > 1)))
            {
                Meldungen.ShowMessage(GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_SaveChanges_Globale_Texte_sind_inkonsistent, Text, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Empty groups are looked for only after the name checks pass. If the user declines,
            // nothing is written and the groups remain.
            List<Gruppe> leer = _gruppen.Where(g => g.Inhalte.Count == 0).ToList();
            if (leer.Count > 0)
            {
                if (Meldungen.ShowMessage(GlobaleTextBausteineResources.GlobaleTexteVerwaltungView_SaveChanges_Leere_Gruppen_werden_nicht_gespeichert_sondern_werden_verworfen__Möchten_Sie_fortfahren_,
                        Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                    return false;
                // Saved empty groups are queued for deletion, and new ones are simply dropped from
                // the model.
                foreach (Gruppe oGruppe in leer)
                {
                    if (oGruppe.Key > 0)
                        _geloeschteGruppen.Add(oGruppe.Key);
                    _gruppen.Remove(oGruppe);
                }
            }

            // Values are deleted before their content row, and contents before groups, so no value
            // row is left behind for a removed content.
            foreach (int kInhalt in _geloeschteInhalte)
            {
                DB.executeCommandSQL("DELETE FROM dbo.tGlobaleTexteInhaltSprache WHERE kGlobaleTexteInhalt = @kInhalt", new pelriTix("@kInhalt", kInhalt));
                DB.executeCommandSQL("DELETE FROM dbo.tGlobaleTexteInhalt WHERE kGlobaleTexteInhalt = @kInhalt", new pelriTix("@kInhalt", kInhalt));
            }
            foreach (int kGruppe in _geloeschteGruppen)
                DB.executeCommandSQL("DELETE FROM dbo.tGlobaleTexteGruppe WHERE kGlobaleTexteGruppe = @kGruppe", new pelriTix("@kGruppe", kGruppe));
            // The lists are cleared so that a later Speichern does not run the same deletes again.
            _geloeschteInhalte.Clear();
            _geloeschteGruppen.Clear();

            foreach (Gruppe oGruppe in _gruppen)
            {
                // Saved groups get their new name. New groups are inserted, and the key returned
                // by SCOPE_IDENTITY is stored on the object before its contents are written,
                // because each content row needs the group key.
                if (oGruppe.Key > 0)
                    DB.executeCommandSQL("UPDATE dbo.tGlobaleTexteGruppe SET cName = @cName WHERE kGlobaleTexteGruppe = @kGruppe", new pelriTix("@cName", oGruppe.Name), new pelriTix("@kGruppe", oGruppe.Key));
                else
                    oGruppe.Key = int.Parse(DB.getScalar("INSERT INTO dbo.tGlobaleTexteGruppe (cName) VALUES (@cName); SELECT CAST(SCOPE_IDENTITY() AS INT)", new pelriTix("@cName", oGruppe.Name)));
                foreach (Inhalt oInhalt in oGruppe.Inhalte)
                {
                    // One parameter set serves both the update and the insert, and the update adds
                    // @kInhalt. The content name is trimmed here, and a null description is
                    // written as an empty string.
                    var aWerte = new[] { new pelriTix("@kGruppe", oGruppe.Key), new pelriTix("@cName", oInhalt.Name.Trim()), new pelriTix("@cBeschreibung", oInhalt.Beschreibung ?? "") };
                    if (oInhalt.Key > 0)
                        DB.executeCommandSQL("UPDATE dbo.tGlobaleTexteInhalt SET kGlobaleTexteGruppe = @kGruppe, cName = @cName, cBeschreibung = @cBeschreibung WHERE kGlobaleTexteInhalt = @kInhalt",
                            aWerte.Concat(new[] { new pelriTix("@kInhalt", oInhalt.Key) }).ToArray());
                    else
                        oInhalt.Key = int.Parse(DB.getScalar("INSERT INTO dbo.tGlobaleTexteInhalt (kGlobaleTexteGruppe, cName, cBeschreibung) VALUES (@kGruppe, @cName, @cBeschreibung); SELECT CAST(SCOPE_IDENTITY() AS INT)", aWerte));
                    // The values are rewritten as a whole: every row of the content is deleted,
                    // then one row is inserted for each non-empty value. For example, Werte
                    // holding {1: "Hallo", 2: ""} leaves a single row, for kSprache 1, so a value
                    // that was cleared disappears.
                    DB.executeCommandSQL("DELETE FROM dbo.tGlobaleTexteInhaltSprache WHERE kGlobaleTexteInhalt = @kInhalt", new pelriTix("@kInhalt", oInhalt.Key));
                    foreach (KeyValuePair<int, string> oWert in oInhalt.Werte.Where(w => !string.IsNullOrEmpty(w.Value)))
                        DB.executeCommandSQL("INSERT INTO dbo.tGlobaleTexteInhaltSprache (kGlobaleTexteInhalt, kSprache, cWert) VALUES (@kInhalt, @kSprache, @cWert)",
                            new pelriTix("@kInhalt", oInhalt.Key), new pelriTix("@kSprache", oWert.Key), new pelriTix("@cWert", oWert.Value));
                }
            }
            // After a successful save there are no unsaved changes left.
            _bGeaendert = false;
            return true;
        }

        /// <summary>A group of global texts (tGlobaleTexteGruppe); key 0 until it is saved.</summary>
        private sealed class Gruppe
        {
            public int Key { get; set; }

            public string Name { get; set; }

            public List<Inhalt> Inhalte { get; } = new List<Inhalt>();
        }

        /// <summary>A content of a group (tGlobaleTexteInhalt) with its value per language (kSprache); key 0 until it is saved.</summary>
        private sealed class Inhalt
        {
            public int Key { get; set; }

            public string Name { get; set; }

            public string Beschreibung { get; set; }

            /// <summary>
            /// Keyed by kSprache. A missing key and an empty text are treated the same: neither is
            /// written.
            /// </summary>
            public Dictionary<int, string> Werte { get; } = new Dictionary<int, string>();
        }
    }
}
