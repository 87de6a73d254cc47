/*
 * Builds the rights management window in code: a menu tree switches between four docked panels,
 * and only the panel matching the selected node's name is visible. Laden fills the user list, with
 * each user's group names joined, and both group lists; it runs on Load and again after an edit
 * dialog returns OK or a delete finishes. On the Rechte page, marking a group runs RechteLaden,
 * which keeps that group's rights rows in GruppenRechte. RechteSpeichern compares the tree's ticks
 * with that list, so both must belong to the group still marked. The Sicherheit page loads its
 * data on first display and writes removals only through its own save button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Rechteverwaltung.Controls;
using melveFen.Forms.Rechteverwaltung.Resources;
using melveFen.Forms.Rechteverwaltung.ViewModel;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Rechteverwaltung
{
    /// <summary>
    /// The user rights management (the first commit holds only its texts, <see cref="RechteverwaltungResources"/>).
    /// Rights belong to rights groups (tRechte, active or not), users to groups (tRechtBenutzerGruppenZuordnung): the
    /// menu's Benutzer page lists the users with their groups (created and changed, <see cref="NeuerBenutzer"/>, and deleted), its Benutzergruppe page the groups (created, changed and
    /// deleted with their users and rights, <see cref="NeueBenutzergruppe"/>), its Rechte page the rights (tRecht, as a tree by their
    /// parent) of the marked group, whose ticks Speichern writes; its Sicherheit page the users' data vault slots in every
    /// tenant (<see cref="RechteverwaltungEncryption"/>), of which the marked ones are revoked and Speichern deletes them.
    /// </summary>
    public class Rechteverwaltung : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Menu tree; each node's Name is the key SeiteZeigen compares, so node keys and the four
        /// page names there must match.
        /// </summary>
        private readonly TreeView _tvMenu;
        private readonly ListView _lvBenutzer;
        /// <summary>
        /// Group list on the Rechte page; each Tag holds only the group key, read by
        /// MarkierteGruppe.
        /// </summary>
        private readonly ListView _lvBenutzergruppen;
        /// <summary>
        /// Group list on the Benutzergruppe page; each Tag holds the whole group object, handed to
        /// the edit dialog or deleted.
        /// </summary>
        private readonly ListView _lvGruppen;
        private readonly Panel _pnlGruppen;
        private readonly TreeView _tvRechte;
        private readonly Panel _pnlBenutzer;
        private readonly Panel _pnlRechte;
        private readonly Panel _pnlSicherheit;
        /// <summary>
        /// Its DatasourceBenutzer stays null until the Sicherheit page is first shown.
        /// </summary>
        private readonly RechteverwaltungEncryption _ctrlSicherheit;

        public Rechteverwaltung()
        {
            Text = RechteverwaltungResources.Rechteverwaltung_Form_Title;
            Size = new System.Drawing.Size(900, 600);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = RechteverwaltungResources.Rechteverwaltung_Header_Title,
                Description = RechteverwaltungResources.Rechteverwaltung_Header_Description
            };
            // HideSelection false keeps the current page's node highlighted after focus moves to a
            // panel.
            _tvMenu = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false, Name = "tvMenu" };
            // The first argument is the node key and becomes its Name, which AfterSelect passes to
            // SeiteZeigen.
            _tvMenu.Nodes.Add("Benutzer", RechteverwaltungResources.Rechteverwaltung_TreeNode_Menu_Node_Benutzer);
            _tvMenu.Nodes.Add("Benutzergruppe", RechteverwaltungResources.Rechteverwaltung_TreeNode_Menu_Node_Benutzergruppe);
            _tvMenu.Nodes.Add("Rechte", RechteverwaltungResources.Rechteverwaltung_TreeNode_Menu_Node_Rechte);
            _tvMenu.Nodes.Add("Sicherheit", RechteverwaltungResources.Rechteverwaltung_TreeNode_Menu_Node_Sicherheit);
            _tvMenu.AfterSelect += (sender, e) => SeiteZeigen(e.Node.Name);

            _lvBenutzer = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "lvBenutzer" };
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeuerBenutzer_Label_Benutzername, 150);
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeuerBenutzer_Label_Name, 180);
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeuerBenutzer_Label_Abteilung, 120);
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeuerBenutzer_GroupBox_Benutzergruppen, 250);
            // Unlike the other three pages, this panel is not hidden, so the user list shows
            // before any menu node is selected.
            _pnlBenutzer = new Panel { Dock = DockStyle.Fill, Name = "pnlBenutzer" };
            _pnlBenutzer.Controls.Add(_lvBenutzer);
            var pnlBenutzerButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // Each tuple names a button, its text and the action its Click runs. The edit action
            // reads MarkierterBenutzer twice: with no single row marked, the first read shows the
            // prompt and returns null, so the dialog is skipped; otherwise both reads return the
            // same user.
            foreach (var (cName, cText, oAktion) in new (string, string, Action)[]
            {
                ("btnBenutzerAnlegen", RechteverwaltungResources.Benutzer_Button_Anlegen, () => BenutzerBearbeiten(new cylatroBenutzer())),
                ("btnBenutzerBearbeiten", RechteverwaltungResources.Benutzer_Button_Bearbeiten, () => { if (MarkierterBenutzer != null) BenutzerBearbeiten(MarkierterBenutzer); }),
                ("btnBenutzerLoeschen", RechteverwaltungResources.Benutzer_Button_Loeschen, BenutzerLoeschen)
            })
            {
                var oButton = new Button { Text = cText, AutoSize = true, Name = cName };
                // C# gives each foreach iteration its own variable, so every button's lambda keeps
                // its own action.
                oButton.Click += (sender, e) => oAktion();
                pnlBenutzerButtons.Controls.Add(oButton);
            }
            _pnlBenutzer.Controls.Add(pnlBenutzerButtons);

            // With MultiSelect off at most one group is marked; the edit and delete actions still
            // check for exactly one and do nothing otherwise.
            _lvGruppen = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = "lvGruppen" };
            _lvGruppen.Columns.Add(RechteverwaltungResources.NeueBenutzergruppe_Label_Name, 200);
            _lvGruppen.Columns.Add(RechteverwaltungResources.NeueBenutzergruppe_Label_Beschreibung, 350);
            var pnlGruppenButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            foreach (var (cName, cText, oAktion) in new (string, string, Action)[]
            {
                ("btnGruppeAnlegen", RechteverwaltungResources.Benutzergruppen_Button_Anlegen, () => GruppeBearbeiten(new cylatroRechtbenutzergruppe())),
                ("btnGruppeBearbeiten", RechteverwaltungResources.Benutzergruppen_Button_Bearbeiten, () => { if (_lvGruppen.SelectedItems.Count == 1) GruppeBearbeiten((cylatroRechtbenutzergruppe)_lvGruppen.SelectedItems[0].Tag); }),
                ("btnGruppeLoeschen", RechteverwaltungResources.Benutzergruppen_Button_Loeschen, GruppeLoeschen)
            })
            {
                var oButton = new Button { Text = cText, AutoSize = true, Name = cName };
                oButton.Click += (sender, e) => oAktion();
                pnlGruppenButtons.Controls.Add(oButton);
            }
            _pnlGruppen = new Panel { Dock = DockStyle.Fill, Name = "pnlGruppen", Visible = false };
            _pnlGruppen.Controls.Add(_lvGruppen);
            _pnlGruppen.Controls.Add(pnlGruppenButtons);

            _lvBenutzergruppen = new ListView { Dock = DockStyle.Left, Width = 220, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = "lvBenutzergruppen" };
            _lvBenutzergruppen.Columns.Add(RechteverwaltungResources.NeuerBenutzer_ListView_Benutzergruppe_Column_Benutzergruppe, 200);
            // Moving the selection from one item to another fires this twice, once with nothing
            // marked; that pass clears the tree and GruppenRechte, and the next loads the new
            // group.
            _lvBenutzergruppen.SelectedIndexChanged += (sender, e) => RechteLaden();
            // No handler links parent and child ticks; RechteSpeichern saves each node's own
            // Checked state.
            _tvRechte = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, Name = "tvRechte" };
            var btnSpeichern = new Button { Text = RechteverwaltungResources.Rechte_Button_Speichern, AutoSize = true, Dock = DockStyle.Bottom, Name = "btnSpeichern" };
            btnSpeichern.Click += (sender, e) => RechteSpeichern();
            // Inside the panel the same reverse docking applies: the group list, added last, takes
            // the left edge, the save button the bottom, and the tree fills the rest.
            _pnlRechte = new Panel { Dock = DockStyle.Fill, Name = "pnlRechte", Visible = false };
            _pnlRechte.Controls.Add(_tvRechte);
            _pnlRechte.Controls.Add(btnSpeichern);
            _pnlRechte.Controls.Add(_lvBenutzergruppen);

            _ctrlSicherheit = new RechteverwaltungEncryption { Dock = DockStyle.Fill, Name = "ctrlSicherheit" };
            // Removal only edits the in-memory lists; nothing reaches a database until
            // SicherheitSpeichern runs.
            _ctrlSicherheit.ActionBerechtigungEntfernen.Run += (sender, e) => BerechtigungenEntziehen(e.Element);
            var btnSicherheitSpeichern = new Button { Text = RechteverwaltungResources.Rechte_Button_Speichern, AutoSize = true, Dock = DockStyle.Bottom, Name = "btnSicherheitSpeichern" };
            btnSicherheitSpeichern.Click += (sender, e) => SicherheitSpeichern();
            _pnlSicherheit = new Panel { Dock = DockStyle.Fill, Name = "pnlSicherheit", Visible = false };
            _pnlSicherheit.Controls.Add(_ctrlSicherheit);
            _pnlSicherheit.Controls.Add(btnSicherheitSpeichern);

            var btnSchliessen = new Button { Text = RechteverwaltungResources.Rechteverwaltung_Footer_Button_Schließen, AutoSize = true, Name = "btnSchliessen", DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnSchliessen);
            CancelButton = btnSchliessen;

            // Docking runs in reverse of the add order, so the header and footer claim their edges
            // before the menu takes the left side and the visible page fills the remaining space.
            Controls.Add(_pnlBenutzer);
            Controls.Add(_pnlRechte);
            Controls.Add(_pnlGruppen);
            Controls.Add(_pnlSicherheit);
            Controls.Add(_tvMenu);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        /// <summary>The rights of the group marked on the Rechte page, as read (with the rows added by the last save).</summary>
        public cylatroRechteList GruppenRechte { get; private set; }

        /// <summary>Reads the users with their groups, and the groups.</summary>
        public void Laden()
        {
            // BeginUpdate and EndUpdate hold off redrawing while the whole list is rebuilt.
            _lvBenutzer.BeginUpdate();
            _lvBenutzer.Items.Clear();
            var oBenutzerListe = new cylatroBenutzerList();
            oBenutzerListe.fillListFromDB("SELECT * FROM tBenutzer ORDER BY cLogin", true);
            // One join query yields every user's group names sorted by name, and ToLookup groups
            // them by user key in that order. A user with no assignment gets an empty sequence
            // from the lookup, so his group column is empty instead of failing.
            ILookup<int, string> gruppenJeBenutzer = DB.getDataRows("SELECT z.kBenutzer, g.cName FROM dbo.tRechtBenutzerGruppenZuordnung z "
                    + "JOIN dbo.tRechtBenutzerGruppe g ON g.kRechtBenutzerGruppe = z.kRechtBenutzerGruppe ORDER BY g.cName").Rows
                .Cast<DataRow>().ToLookup(r => Convert.ToInt32(r["kBenutzer"]), r => Convert.ToString(r["cName"]));
            foreach (cylatroBenutzer oBenutzer in oBenutzerListe)
            {
                var oItem = new ListViewItem(oBenutzer.cLogin) { Tag = oBenutzer };
                oItem.SubItems.Add(oBenutzer.cName);
                oItem.SubItems.Add(oBenutzer.cAbteilung);
                // Example: a user in groups Lager and Einkauf shows "Einkauf, Lager", because the
                // query sorts by group name.
                oItem.SubItems.Add(string.Join(", ", gruppenJeBenutzer[oBenutzer.kBenutzer]));
                _lvBenutzer.Items.Add(oItem);
            }
            _lvBenutzer.EndUpdate();

            // Both group lists are refilled from one read of tRechtBenutzerGruppe, so after any
            // edit or delete they show the same groups.
            _lvBenutzergruppen.Items.Clear();
            _lvGruppen.Items.Clear();
            var oGruppen = new cylatroObjectList<cylatroRechtbenutzergruppe>();
            oGruppen.fillListFromDB("SELECT * FROM tRechtBenutzerGruppe ORDER BY cName", true);
            foreach (cylatroRechtbenutzergruppe oGruppe in oGruppen)
            {
                _lvBenutzergruppen.Items.Add(new ListViewItem(oGruppe.cName) { Tag = oGruppe.kRechtBenutzerGruppe });
                _lvGruppen.Items.Add(new ListViewItem(new[] { oGruppe.cName, oGruppe.cBeschreibung }) { Tag = oGruppe });
            }
        }

        /// <summary>
        /// Each panel is shown only when its name matches; a name matching none of them hides all
        /// four.
        /// </summary>
        private void SeiteZeigen(string cSeite)
        {
            _pnlBenutzer.Visible = cSeite == "Benutzer";
            _pnlRechte.Visible = cSeite == "Rechte";
            _pnlGruppen.Visible = cSeite == "Benutzergruppe";
            _pnlSicherheit.Visible = cSeite == "Sicherheit";
            // The security data is fetched on the first visit only; later visits keep the same
            // list, including removals not yet saved.
            if (cSeite == "Sicherheit" && _ctrlSicherheit.DatasourceBenutzer == null)
                _ctrlSicherheit.DatasourceBenutzer = new EncryptionDatahelper().GetBenutzer();
        }

        /// <summary>Takes the marked vault slots from the user they belong to; Speichern deletes them in their tenant's database.</summary>
        private void BerechtigungenEntziehen(IList<BerechtigungenViewModel> lBerechtigungen)
        {
            // The passed list is copied first so removals cannot change the sequence being looped
            // over. Each entry is removed from the first user list that contains it; an entry
            // found in none is skipped by the null-conditional call.
            foreach (BerechtigungenViewModel oBerechtigung in lBerechtigungen.ToList())
                _ctrlSicherheit.DatasourceBenutzer.Select(b => b.Berechtigungen).FirstOrDefault(b => b.Contains(oBerechtigung))?.Remove(oBerechtigung);
        }

        /// <summary>Deletes the revoked vault slots of every user, each in the database of its tenant.</summary>
        private void SicherheitSpeichern()
        {
            // If the page was never opened, the data source is null and the empty sequence means
            // nothing is written.
            foreach (BenutzerViewModel oBenutzer in _ctrlSicherheit.DatasourceBenutzer ?? Enumerable.Empty<BenutzerViewModel>())
                oBenutzer.Berechtigungen.SyncToDatabase();
        }

        private void BenutzerBearbeiten(cylatroBenutzer oBenutzer)
        {
            // The dialog is disposed on return; the lists are reloaded only on OK, so Cancel
            // leaves them as they were.
            using (var oDialog = new NeuerBenutzer(oBenutzer))
            {
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    Laden();
            }
        }

        /// <summary>The user marked on the Benutzer page; without one, asks to mark one and is null.</summary>
        private cylatroBenutzer MarkierterBenutzer
        {
            // Each read with not exactly one row marked shows the prompt; the user list allows
            // several marked rows, and these also count as none.
            get
            {
                if (_lvBenutzer.SelectedItems.Count == 1)
                    return (cylatroBenutzer)_lvBenutzer.SelectedItems[0].Tag;
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(RechteverwaltungResources.Benutzer_Message_Benutzer_Auswaehlen, Text);
                return null;
            }
        }

        /// <summary>Deletes the marked user with his membership in the groups, once confirmed.</summary>
        private void BenutzerLoeschen()
        {
            // Read once into a local so the prompt appears at most once.
            cylatroBenutzer oBenutzer = MarkierterBenutzer;
            if (oBenutzer == null || DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(RechteverwaltungResources.Benutzer_Question_Benutzer_Loeschen,
                    Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            // The user's assignment rows are deleted before the user itself.
            DB.executeCommandSQL("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer = @kBenutzer", new pelriTix("@kBenutzer", oBenutzer.kBenutzer));
            oBenutzer.Delete();
            Rechte.Instance.ClearRechte();
            Laden();
        }

        private void GruppeBearbeiten(cylatroRechtbenutzergruppe oGruppe)
        {
            using (var oDialog = new NeueBenutzergruppe(oGruppe))
            {
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    Laden();
            }
        }

        /// <summary>Deletes the marked group with its rights and its users' membership, once confirmed.</summary>
        private void GruppeLoeschen()
        {
            // With no group marked this returns silently, unlike the user actions, which prompt.
            if (_lvGruppen.SelectedItems.Count != 1)
                return;
            var oGruppe = (cylatroRechtbenutzergruppe)_lvGruppen.SelectedItems[0].Tag;
            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(RechteverwaltungResources.Benutzergruppen_Question_Benutzergrupper_Loeschen,
                    Text, MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;
            // Deletion runs from the dependent rows inward: first the group's rights, then its
            // user assignments, then the group.
            cylatroRechteList.FindByRechtBenutzerGruppe(oGruppe.kRechtBenutzerGruppe).deleteInDB(true);
            DB.executeCommandSQL("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kRechtBenutzerGruppe = @kRechtBenutzerGruppe",
                new pelriTix("@kRechtBenutzerGruppe", oGruppe.kRechtBenutzerGruppe));
            oGruppe.Delete();
            Rechte.Instance.ClearRechte();
            Laden();
        }

        /// <summary>
        /// Key of the single marked group on the Rechte page, or null when none is marked.
        /// </summary>
        private int? MarkierteGruppe => _lvBenutzergruppen.SelectedItems.Count == 1 ? (int?)_lvBenutzergruppen.SelectedItems[0].Tag : null;

        /// <summary>Shows every right, ticked where the marked group holds it active.</summary>
        private void RechteLaden()
        {
            _tvRechte.BeginUpdate();
            _tvRechte.Nodes.Clear();
            // Cleared first so that, with no group marked, RechteSpeichern finds nothing to save.
            GruppenRechte = null;
            if (MarkierteGruppe is int kGruppe)
            {
                GruppenRechte = cylatroRechteList.FindByRechtBenutzerGruppe(kGruppe);
                // Only rows with nAktiv 1 are ticked; rows with 0 stay in GruppenRechte, so a
                // later tick updates them instead of inserting.
                var aktiv = new HashSet<int>(GruppenRechte.Where(r => r.nAktiv == 1).Select(r => r.kRecht));
                var oRechte = new cylatroObjectList<cylatroRecht>();
                oRechte.fillListFromDB("SELECT * FROM tRecht ORDER BY nSort", true);
                // All nodes are created before any is placed, so a child that nSort puts ahead of
                // its parent still finds it. A kRecht that occurs twice makes ToDictionary throw.
                var knoten = oRechte.ToDictionary(r => r.kRecht, r => new TreeNode(r.cAnzeigeName) { Tag = r.kRecht, Checked = aktiv.Contains(r.kRecht), ToolTipText = r.cBeschreibung });
                foreach (cylatroRecht oRecht in oRechte)
                {
                    // A right whose parent key matches no right, or equals its own key, becomes a
                    // root. Example: kRechtVater 7 on right 7 puts it at the top level instead of
                    // adding the node into itself.
                    if (knoten.TryGetValue(oRecht.kRechtVater, out TreeNode oVater) && oRecht.kRechtVater != oRecht.kRecht)
                        oVater.Nodes.Add(knoten[oRecht.kRecht]);
                    else
                        _tvRechte.Nodes.Add(knoten[oRecht.kRecht]);
                }
                _tvRechte.ExpandAll();
            }
            _tvRechte.EndUpdate();
        }

        /// <summary>
        /// Writes the ticks of the marked group: a right it held is set active or inactive, a newly ticked one added
        /// active; then the logged-in user's rights are read anew.
        /// </summary>
        private void RechteSpeichern()
        {
            // Nothing is written without a marked group and its loaded rights list.
            if (!(MarkierteGruppe is int kGruppe) || GruppenRechte == null)
                return;
            // AlleKnoten visits every node at every depth, so nested rights are saved too.
            foreach (TreeNode oKnoten in AlleKnoten(_tvRechte.Nodes))
            {
                int kRecht = (int)oKnoten.Tag;
                int nAktiv = oKnoten.Checked ? 1 : 0;
                cylatroRechte oRecht = GruppenRechte.FirstOrDefault(r => r.kRecht == kRecht);
                // Four cases per node. No row and unticked writes nothing. No row and ticked
                // inserts an active row and adds it to GruppenRechte, so saving again updates it
                // instead of inserting a duplicate. A row whose state differs is updated, and a
                // row that already matches is skipped.
                if (oRecht == null && nAktiv == 1)
                {
                    oRecht = new cylatroRechte { kRechtBenutzerGruppe = kGruppe, kRecht = kRecht, nAktiv = 1 };
                    oRecht.Save();
                    GruppenRechte.Add(oRecht);
                }
                else if (oRecht != null && oRecht.nAktiv != nAktiv)
                {
                    oRecht.nAktiv = nAktiv;
                    oRecht.Save();
                }
            }
            Rechte.Instance.ClearRechte();
        }

        /// <summary>
        /// Yields each node before its children, depth first; because the iterator is lazy, the
        /// tree must not change while the caller enumerates it.
        /// </summary>
        private static IEnumerable<TreeNode> AlleKnoten(TreeNodeCollection oKnoten)
        {
            foreach (TreeNode oKnoten1 in oKnoten)
            {
                yield return oKnoten1;
                foreach (TreeNode oKind in AlleKnoten(oKnoten1.Nodes))
                    yield return oKind;
            }
        }
    }
}
