// Written: the attribute management window; the first commit holds its controller's interface
// (IAttributVerwaltungController), its view models' classes and interfaces and its texts (AttributVerwaltungResources),
// but not the window itself.
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.Attribute.Resources;
using melveFen.Forms.Einstellungen.Attribute.Selector;
using melveFen.Models.MVCModels.Einstellungen.Attribute;
using privaNix;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.Attribute
{
    /// <summary>
    /// The attributes of an area in their groups (left) and the selected attribute's names per language, data type,
    /// description and shops (right). Groups and attributes are renamed in the tree; Speichern validates and saves all
    /// areas, leaving unsaved changes asks first.
    /// </summary>
    public class AttributVerwaltungView : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Provides the tree and editor view models. Every edit made in this window goes to them.
        /// </summary>
        private readonly IAttributVerwaltungViewModel _model;
        private readonly ComboBox _cbBereich;
        private readonly TreeView _tvAttribute;
        private readonly ContextMenuStrip _menueZielgruppe = new ContextMenuStrip();
        private readonly GroupBox _gbEditor;
        private readonly DataGridView _dgvSprachen;
        private readonly ComboBox _cbFeldTyp;
        private readonly TextBox _tbBeschreibung;
        private readonly CheckedListBox _clbShops;
        /// <summary>
        /// True while EditorLaden fills the controls. The type, description and shop handlers then
        /// skip their work, so loaded values are not written back into the attribute or its shop
        /// links.
        /// </summary>
        private bool _bLaedt;

        public AttributVerwaltungView(IAttributVerwaltungViewModel model)
        {
            _model = model;
            Text = AttributVerwaltungResources.Dialog_Window_Header;
            Size = new System.Drawing.Size(900, 600);

            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = AttributVerwaltungResources.Dialog_Header_Titel, Description = AttributVerwaltungResources.Dialog_Header_Subtitle };

            // Selector: area, tree of groups and attributes, and its buttons.
            var gbSelector = new GroupBox { Text = AttributVerwaltungResources.Selector_GroupBox_Titel, Dock = DockStyle.Left, Width = 340 };
            _cbBereich = new ComboBox { Name = "cbBereich", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            // The areas are boxed as items. The handler below casts the selected item back to
            // Bezugstyp.
            _cbBereich.Items.AddRange(model.SelectorViewModel.Bereiche.Cast<object>().ToArray());
            // Setting the area clears the selected attribute in the tree view model. The tree is
            // then rebuilt for the new area.
            _cbBereich.SelectedIndexChanged += (sender, e) => { model.SelectorViewModel.CurrentBereich = (cylatroAttributBase.Bezugstyp)_cbBereich.SelectedItem; BaumLaden(); };
            _tvAttribute = new TreeView { Name = "tvAttribute", Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true };
            // Group nodes carry no Tag. Selecting a group therefore sets the selection to null,
            // and AttributVerwaltungViewModel passes that on to the editor, which clears it.
            _tvAttribute.AfterSelect += (sender, e) => model.SelectorViewModel.CurrentSelectedAttribut = e.Node?.Tag as IAttribut;
            // LabelEdit lets the user rename groups and attributes directly in the tree.
            _tvAttribute.AfterLabelEdit += BaumOnAfterLabelEdit;
            var btnAddAttribut = new Button { Name = "btnAddAttribut", Text = AttributVerwaltungResources.Selector_Buttons_AddAttribut, AutoSize = true };
            btnAddAttribut.Click += (sender, e) => AttributHinzufuegen();
            var btnAddGroup = new Button { Name = "btnAddGroup", Text = AttributVerwaltungResources.Selector_Buttons_AddGroup, AutoSize = true };
            btnAddGroup.Click += (sender, e) => GruppeHinzufuegen();
            var btnChangeGruppe = new Button { Name = "btnChangeGruppe", Text = AttributVerwaltungResources.Selector_Buttons_ChangeGruppe, AutoSize = true };
            // The button is the anchor below which the group menu opens.
            btnChangeGruppe.Click += (sender, e) => ZielgruppeZeigen(btnChangeGruppe);
            var btnDelete = new Button { Name = "btnDelete", Text = AttributVerwaltungResources.Selector_Buttons_Delete, AutoSize = true };
            btnDelete.Click += (sender, e) => Loeschen();
            var pnlSelectorButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlSelectorButtons.Controls.AddRange(new Control[] { btnAddAttribut, btnAddGroup, btnChangeGruppe, btnDelete });
            var lblBereich = new Label { Text = AttributVerwaltungResources.Selector_Bereich_Label, Dock = DockStyle.Top, AutoSize = true };
            // WinForms docks the last-added control outermost. The Fill tree is added first and
            // the label last, so the label sits above the combo box and the tree takes the
            // remaining space.
            gbSelector.Controls.Add(_tvAttribute);
            gbSelector.Controls.Add(pnlSelectorButtons);
            gbSelector.Controls.Add(_cbBereich);
            gbSelector.Controls.Add(lblBereich);

            // Editor: the names per language, data type, description and shops of the selected attribute.
            _gbEditor = new GroupBox { Text = AttributVerwaltungResources.AttributEditor_GroupBox_Titel, Dock = DockStyle.Fill, Enabled = false };
            _dgvSprachen = new DataGridView { Name = "dgvSprachen", Dock = DockStyle.Top, Height = 150, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            _dgvSprachen.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(AttributSpracheNameColumnDefinition.SpracheName), HeaderText = AttributVerwaltungResources.AttributEditor_Sprache_ListView_Columns_Header_Sprache, ReadOnly = true, Width = 120 });
            _dgvSprachen.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(AttributSpracheNameColumnDefinition.AttributName), HeaderText = AttributVerwaltungResources.AttributEditor_Sprache_ListView_Columns_Header_Name, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Refreshes all attribute node texts, because an edited name may be the standard name
            // shown in the tree.
            _dgvSprachen.CellEndEdit += (sender, e) => BaumTexteAktualisieren();
            var lblFeldTyp = new Label { Text = AttributVerwaltungResources.AttributEditor_DatenTyp_Label, Dock = DockStyle.Top, AutoSize = true };
            _cbFeldTyp = new ComboBox { Name = "cbFeldTyp", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = nameof(IFeldTyp.Name) };
            _cbFeldTyp.SelectedIndexChanged += (sender, e) =>
            {
                // Writes the key only outside loading and only when an attribute is open. Setting
                // DataSource in EditorLaden selects an item and fires this handler, and the flag
                // keeps that from changing the attribute.
                if (!_bLaedt && _cbFeldTyp.SelectedItem is IFeldTyp feldTyp && _model.EditorViewModel.CurrentAttribut != null)
                    _model.EditorViewModel.CurrentAttribut.FeldTypKey = feldTyp.FeldTypKey;
            };
            var lblBeschreibung = new Label { Text = AttributVerwaltungResources.AttributEditor_Label_Beschreibung, Dock = DockStyle.Top, AutoSize = true };
            _tbBeschreibung = new TextBox { Name = "tbBeschreibung", Dock = DockStyle.Top };
            _tbBeschreibung.TextChanged += (sender, e) =>
            {
                if (!_bLaedt && _model.EditorViewModel.CurrentAttribut != null)
                    _model.EditorViewModel.CurrentAttribut.Beschreibung = _tbBeschreibung.Text;
            };
            var lblShops = new Label { Text = AttributVerwaltungResources.AttributEditor_Shops_Label, Dock = DockStyle.Top, AutoSize = true };
            // CheckOnClick toggles a shop with a single click.
            _clbShops = new CheckedListBox { Name = "clbShops", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = nameof(AttributShopColumnDefinition.ShopName) };
            // ItemCheck fires before the state changes, so e.NewValue is the state about to apply.
            _clbShops.ItemCheck += (sender, e) =>
            {
                // The row's setter toggles the link, so it is set only where the state changes.
                if (!_bLaedt && _clbShops.Items[e.Index] is AttributShopColumnDefinition zeile && zeile.Checked != (e.NewValue == CheckState.Checked))
                    zeile.Checked = e.NewValue == CheckState.Checked;
            };
            // Uses the same docking order as the selector: the Fill list first, the language grid
            // last, so the grid sits at the top.
            _gbEditor.Controls.Add(_clbShops);
            _gbEditor.Controls.Add(lblShops);
            _gbEditor.Controls.Add(_tbBeschreibung);
            _gbEditor.Controls.Add(lblBeschreibung);
            _gbEditor.Controls.Add(_cbFeldTyp);
            _gbEditor.Controls.Add(lblFeldTyp);
            _gbEditor.Controls.Add(_dgvSprachen);

            // Has no DialogResult of its own. Speichern sets OK only after a successful save, so a
            // failed save leaves the window open.
            var btnSpeichern = new Button { Name = "btnSpeichern", Text = AttributVerwaltungResources.AttributVerwaltungView_InitializeLocalizations_Speichern, AutoSize = true };
            btnSpeichern.Click += (sender, e) => Speichern();
            // With DialogResult set, a click closes the window. As CancelButton, Escape does the
            // same, and both still pass through OnFormClosing.
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = AttributVerwaltungResources.AttributVerwaltungView_InitializeLocalizations_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            CancelButton = btnAbbrechen;

            Controls.Add(_gbEditor);
            Controls.Add(gbSelector);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            // Completes the selection path tree → selector → editor: each new CurrentAttribut
            // refills the editor.
            _model.EditorViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IAttributEditorViewModel.CurrentAttribut))
                    EditorLaden();
            };
            // Selecting index 0 fires SelectedIndexChanged, which sets the first area and builds
            // the tree.
            Load += (sender, e) => _cbBereich.SelectedIndex = 0;
            FormClosing += OnFormClosing;
        }

        /// <summary>
        /// Resolved from the dependency resolver on every access.
        /// </summary>
        private static IMessageWindowService Meldungen => ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();

        /// <summary>Builds the tree of the area's groups and their attributes anew, keeping the selection.</summary>
        private void BaumLaden()
        {
            AttributTreeViewModel selector = _model.SelectorViewModel;
            IAttribut ausgewaehlt = selector.CurrentSelectedAttribut;
            // BeginUpdate defers repainting until the rebuild is finished.
            _tvAttribute.BeginUpdate();
            _tvAttribute.Nodes.Clear();
            foreach (string gruppe in selector.Gruppen)
            {
                // Each group node's key and text are both the group name, so GruppeHinzufuegen can
                // find it with Nodes[name].
                TreeNode gruppenKnoten = _tvAttribute.Nodes.Add(gruppe, gruppe);
                // A null group is compared as "", the same way Gruppen lists it, so such
                // attributes sit under the "" node.
                foreach (IAttribut attribut in selector.AttributList.Where(a => (a.Gruppe ?? "") == gruppe))
                {
                    TreeNode knoten = gruppenKnoten.Nodes.Add(attribut.StandardSpracheName);
                    knoten.Tag = attribut;
                    // Matches by reference. An attribute that was deleted, or that belongs to
                    // another area, is not found, and no node is reselected.
                    if (ReferenceEquals(attribut, ausgewaehlt))
                        _tvAttribute.SelectedNode = knoten;
                }
            }
            _tvAttribute.ExpandAll();
            _tvAttribute.EndUpdate();
        }

        /// <summary>Shows the attribute's names in the tree after they were edited in the language list.</summary>
        private void BaumTexteAktualisieren()
        {
            // Walks only the second level, where BaumLaden has put an IAttribut in every node's
            // Tag.
            foreach (TreeNode knoten in _tvAttribute.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()))
                knoten.Text = ((IAttribut)knoten.Tag).StandardSpracheName;
        }

        /// <summary>Fills the editor from the selected attribute.</summary>
        private void EditorLaden()
        {
            IAttributEditorViewModel editor = _model.EditorViewModel;
            IAttribut attribut = editor.CurrentAttribut;
            // The try/finally resets the flag even if filling a control throws, so the handlers do
            // not stay blocked.
            _bLaedt = true;
            try
            {
                _gbEditor.Enabled = attribut != null;
                _dgvSprachen.DataSource = editor.AttributSpracheNameListViewItems;
                // With no attribute the type list is emptied, and both description and shops are
                // cleared below.
                _cbFeldTyp.DataSource = attribut == null ? null : editor.SelectableFeldTypen;
                // Matches the stored FeldTypKey. If no offered type has that key, nothing is
                // selected.
                _cbFeldTyp.SelectedItem = attribut == null ? null : editor.SelectableFeldTypen.FirstOrDefault(f => f.FeldTypKey == attribut.FeldTypKey);
                _tbBeschreibung.Text = attribut?.Beschreibung ?? "";
                // Rebuilt on each load, with each row's check state taken from its Checked value.
                _clbShops.Items.Clear();
                foreach (AttributShopColumnDefinition zeile in editor.AttributShopListViewItems)
                    _clbShops.Items.Add(zeile, zeile.Checked);
            }
            finally
            {
                _bLaedt = false;
            }
        }

        /// <summary>Adds a new attribute to the selected group (or the selected attribute's group).</summary>
        private void AttributHinzufuegen()
        {
            TreeNode knoten = _tvAttribute.SelectedNode;
            // With no node selected the group is "". On an attribute node it is that attribute's
            // Gruppe. On a group node, which has no Tag, it is the node text, that is, the group
            // name.
            string gruppe = knoten == null ? "" : (knoten.Tag as IAttribut)?.Gruppe ?? knoten.Text;
            // Uses the kFeldTyp of the first entry returned by FindAll, or 0 when there is none.
            int kFeldTyp = cylatroFeldtypList.FindAll().Select(f => f.kFeldTyp).FirstOrDefault();
            _model.SelectorViewModel.AddAttribut(gruppe, kFeldTyp);
            // AddAttribut has already selected the new attribute, so the rebuild selects its node.
            BaumLaden();
        }

        /// <summary>Adds an empty group under its default name, which is then renamed in the tree.</summary>
        private void GruppeHinzufuegen()
        {
            // AddGruppe returns false when the area already has a group of this name, including
            // one added before under the default name.
            if (!_model.SelectorViewModel.AddGruppe(AttributVerwaltungResources.Selector_NewGroup_DefaultName))
            {
                Meldungen.ShowMessage(AttributVerwaltungResources.Selector_AddGroup_GroupDoesAlreadyExist_MessageBox_Message, Text, MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }
            BaumLaden();
            // Found by the key set in BaumLaden. The null-conditional covers a missing node.
            TreeNode knoten = _tvAttribute.Nodes[AttributVerwaltungResources.Selector_NewGroup_DefaultName];
            _tvAttribute.SelectedNode = knoten;
            // Starts renaming at once. The new name is applied in BaumOnAfterLabelEdit.
            knoten?.BeginEdit();
        }

        /// <summary>Offers the area's other groups as the selected attribute's target.</summary>
        private void ZielgruppeZeigen(Control anker)
        {
            IAttribut attribut = _model.SelectorViewModel.CurrentSelectedAttribut;
            if (attribut == null)
                return;
            _menueZielgruppe.Items.Clear();
            // Lists every group of the area except the attribute's current one.
            foreach (string gruppe in _model.SelectorViewModel.Gruppen.Where(g => g != (attribut.Gruppe ?? "")))
                _menueZielgruppe.Items.Add(gruppe, null, (sender, e) => { _model.SelectorViewModel.ChangeGruppe(attribut, gruppe); BaumLaden(); });
            _menueZielgruppe.Show(anker, 0, anker.Height);
        }

        private void Loeschen()
        {
            if (_model.SelectorViewModel.CurrentSelectedAttribut is IAttribut attribut)
            {
                // Delete also clears the selection when it held this attribute, which empties the
                // editor.
                _model.SelectorViewModel.Delete(attribut);
                BaumLaden();
            }
        }

        /// <summary>Renames a group (all its attributes move with it) or an attribute (its standard name).</summary>
        private void BaumOnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The label is null when the edit was cancelled or the text left unchanged, so nothing
            // is renamed.
            if (e.Label == null)
                return;
            // Stops the tree from applying the text itself. The text shown is always rebuilt from
            // the model.
            e.CancelEdit = true;
            if (e.Node.Tag is IAttribut attribut)
            {
                attribut.StandardSpracheName = e.Label;
            }
            else if (_model.SelectorViewModel.AddGruppe(e.Label))
            {
                // ToList takes the members first, because ChangeGruppe changes the Gruppe that the
                // filter reads. e.Node.Text still holds the old name here.
                foreach (IAttribut mitglied in _model.SelectorViewModel.AttributList.Where(a => (a.Gruppe ?? "") == e.Node.Text).ToList())
                    _model.SelectorViewModel.ChangeGruppe(mitglied, e.Label);
            }
            // Rebuilds only after this handler returns, so the nodes are not cleared while the
            // tree is still finishing the edit.
            BeginInvoke(new Action(BaumLaden));
            // Reloads the editor so it shows the new standard name.
            EditorLaden();
        }

        /// <summary>Saves once every attribute is valid and, where groups are empty, the user has agreed.</summary>
        private void Speichern()
        {
            // An empty result means every attribute in every area read so far is valid. Otherwise
            // it holds one line per problem.
            string fehler = _model.Validate();
            if (!string.IsNullOrEmpty(fehler))
            {
                Meldungen.ShowMessage(AttributVerwaltungResources.Dialog_Save_SomeAttributesAreInvalid_ToolTip_Message + "\n" + fehler, Text, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return;
            }

            // Collects empty groups from all areas into one comma-separated text. For example, "A"
            // and "B" give "A, B", and none gives "", which skips the question.
            string leer = string.Join(", ", _model.SelectorViewModel.LeereGruppen);
            if (leer.Length > 0 && Meldungen.ShowMessage(string.Format(AttributVerwaltungResources.Dialog_Save_SomeGroupsAreEmpty_MessageBox_Message, leer), Text,
                    MessageBoxButton.YesNo, MessageBoxIcon.Question) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                return;

            try
            {
                // On failure the message shows the exception text and the window stays open with
                // its changes.
                _model.SaveChanges();
            }
            catch (Exception ex)
            {
                Meldungen.ShowMessage(string.Format(AttributVerwaltungResources.Dialog_Save_ErrorWhileSaving_MessageBox_Message, ex.Message), Text, MessageBoxButton.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting OK closes the modal window, and OnFormClosing then asks nothing.
            DialogResult = DialogResult.OK;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when closing without a successful save and the attribute lists have
            // changes. Added empty groups alone do not count as changes. Any answer other than Yes
            // keeps the window open.
            if (DialogResult != DialogResult.OK && _model.HasChanges
                && Meldungen.ShowMessage(AttributVerwaltungResources.Dialog_LeaveWithoutSave_MessageBox_Message, Text, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                    != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                e.Cancel = true;
        }
    }
}
