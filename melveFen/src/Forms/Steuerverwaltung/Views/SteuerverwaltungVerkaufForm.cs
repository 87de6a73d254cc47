/*
 * Edits tax settings for sales in a tree of firms and their tax zones, built from the manager's
 * Knoten, with each node marked when its settings are invalid. Selecting a node lets ZeigeAuswahl
 * fill the zone panel: name, two VAT ID sources, a country checklist and the rates. Edits pass
 * through Bearbeite straight onto the selected node's zone, and a queued AktualisiereMarken then
 * refreshes each node's mark and title. Creating or deleting a zone rebuilds the whole tree
 * through BaueBaum, which selects the node again by reference. Closing with OK calls Speichern.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using prireTec.classes.Models.Steuerverwaltung;
using privaNix;

namespace melveFen.Forms.Steuerverwaltung.Views
{
    /// <summary>
    /// The tax management's dialog: the firms with their tax zones as a tree, a warning mark on each node whose settings
    /// are incomplete; the chosen zone's name, VAT id sources, countries and rates. Speichern saves through
    /// <see cref="Steuerverwaltung" />.
    /// </summary>
    public class SteuerverwaltungVerkaufForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Supplies the nodes, countries, class names and zone operations; the tree only mirrors
        /// it.
        /// </summary>
        private readonly Steuerverwaltung _verwaltung;
        /// <summary>
        /// True only while ZeigeAuswahl writes the panel, so the events this raises are not taken
        /// as edits.
        /// </summary>
        private bool _zeigeAuswahl;

        public SteuerverwaltungVerkaufForm(Steuerverwaltung verwaltung)
        {
            _verwaltung = verwaltung;
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            // Image index 0 is a blank 16×16 bitmap for valid nodes and index 1 is the warning
            // image; AktualisiereMarken depends on this order.
            imlMarken.Images.Add(new Bitmap(16, 16));
            imlMarken.Images.Add(SteuerverwaltungSteuereinstellungenViewModelBase.WarningImageSmall);
            // Both combos list every VatIdSource value, while the zone stores the value as an int.
            cbUstIdB2B.DataSource = Enum.GetValues(typeof(VatIdSource));
            cbUstIdB2C.DataSource = Enum.GetValues(typeof(VatIdSource));
            // The checklist holds country names in the order of verwaltung.Laender, so an item's
            // index is its index in Laender; ItemCheck and ZeigeAuswahl both rely on this.
            clbLaender.Items.AddRange(verwaltung.Laender.Select(land => (object)land.Name).ToArray());
            tvSteuereinstellungen.AfterSelect += (sender, e) => ZeigeAuswahl();
            btnSteuerzoneAnlegen.Click += (sender, e) =>
            {
                // Only a node that allows zones gets one; the tree is rebuilt with the new zone
                // selected.
                if (Auswahl?.ZoneKannHinzugefuegtWerden == true)
                {
                    var zone = _verwaltung.SteuerzoneAnlegen(Auswahl);
                    BaueBaum(zone);
                }
            };
            btnLoeschen.Click += (sender, e) =>
            {
                if (Auswahl != null && _verwaltung.Loeschen(Auswahl))
                {
                    // Auswahl is still the deleted node's view model, because the tree is not yet
                    // rebuilt. A deleted zone hands the selection to its parent firm, found by
                    // ParentNodeId; otherwise the same reference is looked up again, and when no
                    // node carries it the tree ends with no selection.
                    BaueBaum(Auswahl.IstSteuerzone ? _verwaltung.Knoten.FirstOrDefault(knoten => knoten.NodeId == Auswahl.ParentNodeId) : Auswahl);
                }
            };
            tbName.TextChanged += (sender, e) => Bearbeite(zone => zone.Name = tbName.Text);
            // The chosen enum value is stored as an int; ZeigeAuswahl casts it back.
            cbUstIdB2B.SelectionChangeCommitted += (sender, e) => Bearbeite(zone => zone.UstIdB2B = (int)(VatIdSource)cbUstIdB2B.SelectedItem);
            cbUstIdB2C.SelectionChangeCommitted += (sender, e) => Bearbeite(zone => zone.UstIdB2C = (int)(VatIdSource)cbUstIdB2C.SelectedItem);
            clbLaender.ItemCheck += (sender, e) => Bearbeite(zone =>
            {
                // e.Index maps to Laender because both share one order.
                var land = _verwaltung.Laender[e.Index];
                // The country as a whole; its states stay as they are.
                zone.Laender.RemoveAll(eintrag => eintrag.Iso == land.Iso && string.IsNullOrEmpty(eintrag.KuerzelBundesland));
                // ItemCheck fires before the item's state changes, so NewValue is the state to
                // apply. Because the entry was removed just above, checking again never leaves two
                // whole-country entries for one ISO code.
                if (e.NewValue == CheckState.Checked)
                {
                    zone.Laender.Add(new SteuerverwaltungSteuerzoneLand { Iso = land.Iso });
                }
            });
            // A rate's cell editor goes once the cell is written.
            lvSteuersaetze.ControlRemoved += (sender, e) => AktualisiereMarken();
            InitializeLocalizations();
            // If the manager has no nodes, null is passed and the tree starts without a selection.
            BaueBaum(_verwaltung.Knoten.FirstOrDefault());
        }

        /// <summary>
        /// The selected node's view model, or null when no node is selected.
        /// </summary>
        private SteuerverwaltungSteuereinstellungenViewModelBase Auswahl => tvSteuereinstellungen.SelectedNode?.Tag as SteuerverwaltungSteuereinstellungenViewModelBase;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Any result of Speichern is ignored; the dialog closes after an OK either way.
                _verwaltung.Speichern();
            }

            base.OnFormClosing(e);
        }

        /// <summary>Shows the firms and their zones anew and selects <paramref name="auswahl" />.</summary>
        private void BaueBaum(SteuerverwaltungSteuereinstellungenViewModelBase auswahl)
        {
            // BeginUpdate stops redrawing during the rebuild, and Clear drops every node, so the
            // previous selection survives only as the reference passed in.
            tvSteuereinstellungen.BeginUpdate();
            tvSteuereinstellungen.Nodes.Clear();
            // Only firms become top-level nodes, each holding the zones the manager returns for
            // it.
            foreach (var firma in _verwaltung.Knoten.Where(knoten => knoten.IstFirma))
            {
                var firmenKnoten = tvSteuereinstellungen.Nodes.Add(firma.Title);
                firmenKnoten.Tag = firma;
                foreach (var zone in _verwaltung.Steuerzonen(firma))
                {
                    firmenKnoten.Nodes.Add(new TreeNode(zone.Title) { Tag = zone });
                }

                firmenKnoten.Expand();
            }

            // Matches by reference, because each node's Tag is the manager's own view model
            // object.
            tvSteuereinstellungen.SelectedNode = Knoten(tvSteuereinstellungen.Nodes).FirstOrDefault(knoten => ReferenceEquals(knoten.Tag, auswahl));
            tvSteuereinstellungen.EndUpdate();
            // Gives the freshly built nodes their marks.
            AktualisiereMarken();
            // Fills the panel again, so it matches the new tree in every case, including no
            // selection.
            ZeigeAuswahl();
        }

        /// <summary>
        /// Walks the tree depth first, each node before its children: firm A with zones Z1 and Z2,
        /// then firm B, gives A, Z1, Z2, B.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Knoten(TreeNodeCollection knoten) =>
            knoten.Cast<TreeNode>().SelectMany(einer => new[] { einer }.Concat(Knoten(einer.Nodes)));

        /// <summary>The warning mark of each node, and the zones' names, as they are now.</summary>
        private void AktualisiereMarken()
        {
            foreach (var knoten in Knoten(tvSteuereinstellungen.Nodes))
            {
                // BaueBaum sets every node's Tag to a view model, so the cast holds.
                var einstellungen = (SteuerverwaltungSteuereinstellungenViewModelBase)knoten.Tag;
                // The selected image is the same as the normal one, so the mark does not change
                // when a node is selected.
                knoten.ImageIndex = knoten.SelectedImageIndex = einstellungen.IsValid ? 0 : 1;
                // A name edit can change Title; only differing texts are written.
                if (knoten.Text != einstellungen.Title)
                {
                    knoten.Text = einstellungen.Title;
                }
            }
        }

        private void ZeigeAuswahl()
        {
            var auswahl = Auswahl;
            // zone is null when nothing is selected or the selected node has no zone; the panel
            // then shows empty values and is disabled.
            var zone = auswahl?.Steuerzone;
            _zeigeAuswahl = true;
            tbName.Text = zone?.Name ?? string.Empty;
            // With no zone, both combos show VatIdSource value 0.
            cbUstIdB2B.SelectedItem = (VatIdSource)(zone?.UstIdB2B ?? 0);
            cbUstIdB2C.SelectedItem = (VatIdSource)(zone?.UstIdB2C ?? 0);
            for (var i = 0; i < _verwaltung.Laender.Count; i++)
            {
                // A country is checked only when the zone has a whole-country entry for its ISO
                // code; entries for single states leave it unchecked. SetItemChecked raises
                // ItemCheck, which the guard blocks.
                clbLaender.SetItemChecked(i, zone != null && zone.Laender.Any(land => land.Iso == _verwaltung.Laender[i].Iso && string.IsNullOrEmpty(land.KuerzelBundesland)));
            }

            // The rate rows are built anew on each selection and wrap the zone's own rate records,
            // so edits land in the zone. Each class name comes from the manager's Steuerklassen; a
            // key it does not know is shown as its own text.
            lvSteuersaetze.DataSource = zone == null
                ? new BindingList<SteuerverwaltungSteuersatzViewModel>()
                : new BindingList<SteuerverwaltungSteuersatzViewModel>(zone.Steuersaetze
                    .Select(satz => new SteuerverwaltungSteuersatzViewModel(satz, _verwaltung.Steuerklassen.TryGetValue(satz.Steuerklasse, out var name) ? name : satz.Steuerklasse.ToString()))
                    .ToList());
            pnlDetails.Enabled = zone != null;
            btnSteuerzoneAnlegen.Enabled = auswahl?.ZoneKannHinzugefuegtWerden == true;
            btnLoeschen.Enabled = auswahl?.IstLoeschbar == true;
            _zeigeAuswahl = false;
        }

        private void Bearbeite(Action<SteuerverwaltungSteuerzone> aenderung)
        {
            // Uses the zone of the node selected now; firm nodes and no selection give null, and
            // the change is dropped.
            var zone = Auswahl?.Steuerzone;
            if (!_zeigeAuswahl && zone != null)
            {
                aenderung(zone);
                // Queued on the message loop, so the marks refresh after the current control event
                // has finished.
                BeginInvoke(new Action(AktualisiereMarken));
            }
        }

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // The window title and the header use the same resource.
            Text = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Header_Title;
            header.Text = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Header_Title;
            header.Description = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Header_Description;
            header.HelpText = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Header_HotLink_Title;
            footer.getButton(cylatroFooterType.Save).Text = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Butto_Footer_Speichern;
            footer.getButton(cylatroFooterType.Cancel).Text = SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Button_Footer_Abbrechen;
            grpSteuereinstellungen.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenControl_GroupBox_Steuereinstellungen;
            btnSteuerzoneAnlegen.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenControl_Button_Steuerzone_Anlegen;
            btnLoeschen.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenControl_Button_Loeschen;
            lblName.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_Label_Aktuelle_Steuerzone;
            lblUstIdB2B.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2B;
            lblUstIdB2C.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2C;
            grpLaender.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Laender;
            grpSteuersaetze.Text = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Steuersaetze;
            lvSteuersaetze.EmptyListMessage = SteuerverwaltungResources.SteuerverwaltungSteuereinstellungenDetailsControl_ListView_Keine_Eintraege;
        }

        #endregion

        #region Designer

        private cylatroDialogHeader header;
        private cylatroDialogFooter footer;
        private GroupBox grpSteuereinstellungen;
        private TreeView tvSteuereinstellungen;
        private ImageList imlMarken;
        private FlowLayoutPanel pnlBaumButtons;
        private Button btnSteuerzoneAnlegen;
        private Button btnLoeschen;
        private Panel pnlDetails;
        private TableLayoutPanel pnlZone;
        private Label lblName;
        private TextBox tbName;
        private Label lblUstIdB2B;
        private ComboBox cbUstIdB2B;
        private Label lblUstIdB2C;
        private ComboBox cbUstIdB2C;
        private GroupBox grpLaender;
        private CheckedListBox clbLaender;
        private GroupBox grpSteuersaetze;
        private DataListView lvSteuersaetze;

        /// <summary>
        /// Docked controls are laid out from the last added to the first. pnlDetails fills what the
        /// footer, header and tree group leave; inside it, pnlZone takes the top, grpLaender the
        /// left and the rates fill the rest, and in the tree group the buttons take the bottom
        /// before the tree fills.
        /// </summary>
        private void InitializeComponent()
        {
            header = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50 };
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            imlMarken = new ImageList();
            tvSteuereinstellungen = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = imlMarken, Name = "tvSteuereinstellungen" };
            btnSteuerzoneAnlegen = new Button { AutoSize = true, Name = "btnSteuerzoneAnlegen" };
            btnLoeschen = new Button { AutoSize = true, Name = "btnLoeschen" };
            pnlBaumButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            pnlBaumButtons.Controls.Add(btnSteuerzoneAnlegen);
            pnlBaumButtons.Controls.Add(btnLoeschen);
            grpSteuereinstellungen = new GroupBox { Dock = DockStyle.Left, Width = 330 };
            grpSteuereinstellungen.Controls.Add(tvSteuereinstellungen);
            grpSteuereinstellungen.Controls.Add(pnlBaumButtons);
            lblName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tbName = new TextBox { Dock = DockStyle.Fill, Name = "tbName" };
            lblUstIdB2B = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            cbUstIdB2B = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbUstIdB2B" };
            lblUstIdB2C = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            cbUstIdB2C = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbUstIdB2C" };
            pnlZone = new TableLayoutPanel { Dock = DockStyle.Top, Height = 90, ColumnCount = 2, RowCount = 3 };
            pnlZone.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            pnlZone.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pnlZone.Controls.Add(lblName, 0, 0);
            pnlZone.Controls.Add(tbName, 1, 0);
            pnlZone.Controls.Add(lblUstIdB2B, 0, 1);
            pnlZone.Controls.Add(cbUstIdB2B, 1, 1);
            pnlZone.Controls.Add(lblUstIdB2C, 0, 2);
            pnlZone.Controls.Add(cbUstIdB2C, 1, 2);
            clbLaender = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "clbLaender" };
            grpLaender = new GroupBox { Dock = DockStyle.Left, Width = 200 };
            grpLaender.Controls.Add(clbLaender);
            lvSteuersaetze = new DataListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "lvSteuersaetze" };
            grpSteuersaetze = new GroupBox { Dock = DockStyle.Fill };
            grpSteuersaetze.Controls.Add(lvSteuersaetze);
            pnlDetails = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            pnlDetails.Controls.Add(grpSteuersaetze);
            pnlDetails.Controls.Add(grpLaender);
            pnlDetails.Controls.Add(pnlZone);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 600);
            MinimumSize = new Size(900, 520);
            Controls.Add(pnlDetails);
            Controls.Add(grpSteuereinstellungen);
            Controls.Add(header);
            Controls.Add(footer);
            Name = "SteuerverwaltungVerkaufForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
