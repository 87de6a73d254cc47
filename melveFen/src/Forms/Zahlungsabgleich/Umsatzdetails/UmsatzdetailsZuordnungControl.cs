/*
 * Hosts a multi-select list of payment assignments with a button row for assigning, deleting, two
 * kinds of refund booking and opening the linked order or invoice. The constructor wraps the
 * designer list view in a typed view and binds each action to its button or menu item. The three
 * selection-based actions all receive that wrapper's SelectedItems as their element. The control
 * holds no handler code for the actions and only exposes them as interfaces. A DataSource must be
 * set to fill the list.
 */
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using privaNix;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails
{
    [ToolboxItem(false)]
    public class UmsatzdetailsZuordnungControl : cylatroUserControl, ILocalizable
    {
        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<UmsatzdetailsZuordnungItem> _lvZuordnungen;
        private UmsatzdetailsZuordnungDataSource _dataSource;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private CYLATRO.Common.Forms.ListView.DataListView lvZuordnungen;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnAssign;
        private Button btnLoeschen;
        private Button btnAuftrag;
        private Button btnRechnung;
        private SplitButton sbtnRueckueberweisung;
        private ContextMenuStrip cmsRueckueberweisung;
        private ToolStripMenuItem tsmiUmsatz;
        private ToolStripMenuItem tsmiBestellung;
        private readonly SimpleAction _assignAction = new SimpleAction();
        /// <summary>
        /// Maps the selection to its first item, but only if that item has a BestellungId above
        /// zero; otherwise null, which the predicate rejects. Only the first item counts: selecting
        /// {BestellungId 0} then {BestellungId 9} gives null.
        /// </summary>
        private readonly ElementAction<IList<UmsatzdetailsZuordnungItem>, UmsatzdetailsZuordnungItem> _actionAuftragBearbeiten = ActionFactory.Create<IList<UmsatzdetailsZuordnungItem>, UmsatzdetailsZuordnungItem>(
            list => list is null || !list.Any() || list.First().BestellungId <= 0 ? null : list.First(),
            item => item != null);
        /// <summary>
        /// Passes the whole selection through unchanged when it holds at least one item; an empty
        /// or null selection becomes null.
        /// </summary>
        private readonly ElementAction<IList<UmsatzdetailsZuordnungItem>, IList<UmsatzdetailsZuordnungItem>> _actionLoeschen = ActionFactory.Create<IList<UmsatzdetailsZuordnungItem>, IList<UmsatzdetailsZuordnungItem>>(
            list => list is null || !list.Any() ? null : list,
            item => item != null);
        /// <summary>
        /// Works like the order action but checks RechnungId on the first selected item.
        /// </summary>
        private readonly ElementAction<IList<UmsatzdetailsZuordnungItem>, UmsatzdetailsZuordnungItem> _actionRechnungBearbeiten = ActionFactory.Create<IList<UmsatzdetailsZuordnungItem>, UmsatzdetailsZuordnungItem>(
            list => list is null || !list.Any() || list.First().RechnungId <= 0 ? null : list.First(),
            item => item != null);
        /// <summary>
        /// Every selected item must have a BestellungId above zero and a RechnungId of exactly 0.
        /// For {B 5, R 0} and {B 7, R 3} the second item fails, so the whole selection is rejected.
        /// </summary>
        private readonly ElementAction<IList<UmsatzdetailsZuordnungItem>, IList<UmsatzdetailsZuordnungItem>> _actionRueckbuchungBestellung = ActionFactory.Create<IList<UmsatzdetailsZuordnungItem>, IList<UmsatzdetailsZuordnungItem>>(
            list => list is null || !list.Any() ? null : list,
            item => item != null && item.All(zuordnung => zuordnung.BestellungId > 0 && zuordnung.RechnungId == 0));
        /// <summary>
        /// One action drives both the "Restbetrag" menu item and the split button's main face.
        /// </summary>
        private readonly SimpleAction _actionRueckbuchungUmsatz = new SimpleAction();

        public UmsatzdetailsZuordnungControl()
        {
            InitializeComponent();

            // Returning here leaves _lvZuordnungen null and all actions unbound and untranslated.
            if (DesignMode)
            {
                return;
            }

            // Must exist before the binding lines below, which read its SelectedItems.
            _lvZuordnungen = new TypedDataListView<UmsatzdetailsZuordnungItem>(lvZuordnungen);

            _assignAction.Bind(btnAssign);
            _actionLoeschen.Bind(btnLoeschen);
            _actionLoeschen.Element = _lvZuordnungen.SelectedItems;
            _actionRueckbuchungUmsatz.Bind(tsmiUmsatz, sbtnRueckueberweisung);
            _actionRueckbuchungBestellung.Bind(tsmiBestellung);
            _actionRueckbuchungBestellung.Element = _lvZuordnungen.SelectedItems;
            _actionAuftragBearbeiten.Bind(btnAuftrag);
            _actionAuftragBearbeiten.Element = _lvZuordnungen.SelectedItems;
            _actionRechnungBearbeiten.Bind(btnRechnung);
            _actionRechnungBearbeiten.Element = _lvZuordnungen.SelectedItems;

            // Runs last so the resource texts replace the designer defaults.
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UmsatzdetailsZuordnungDataSource DataSource
        {
            get => _dataSource;
            // Stores the source and hands it to the typed list view, which fills the list from it.
            set
            {
                _dataSource = value;
                _lvZuordnungen.DataSource = value;
            }
        }

        /// <summary>
        /// Exposed only through interfaces; whatever these actions do is attached outside this
        /// control.
        /// </summary>
        public ISimpleAction AssignAction => _assignAction;

        public IElementAction<IList<UmsatzdetailsZuordnungItem>> DeleteAction => _actionLoeschen;

        public IElementAction<IList<UmsatzdetailsZuordnungItem>> RueckbuchungBestellungAction => _actionRueckbuchungBestellung;

        public ISimpleAction RueckbuchungUmsatzAction => _actionRueckbuchungUmsatz;

        public IElementAction<UmsatzdetailsZuordnungItem> AuftragBearbeitenAction => _actionAuftragBearbeiten;

        public IElementAction<UmsatzdetailsZuordnungItem> RechnungBearbeitenAction => _actionRechnungBearbeiten;

        /// <summary>
        /// Replaces every designer-set caption, including the empty-list message, with localized
        /// resource strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            lvZuordnungen.EmptyListMessage = ZahlungResources.UmsatzdetailsZuordnungControl_ListView_Empty_Keine;
            btnAssign.Text = ZahlungResources.UmsatzdetailsZuordnungControl_Button_Zuweisen;
            btnLoeschen.Text = ZahlungResources.UmsatzdetailsZuordnungControl_Button_Loeschen;
            sbtnRueckueberweisung.Text = ZahlungResources.UmsatzdetailsZuordnungControl_SplitButton_Rueckbuchung;
            tsmiUmsatz.Text = ZahlungResources.UmsatzdetailsZuordnungControl_ToolStrip_Restbetrag;
            tsmiBestellung.Text = ZahlungResources.UmsatzdetailsZuordnungControl_ToolStrip_Storniert;
            btnAuftrag.Text = ZahlungResources.UmsatzdetailsZuordnungControl_Button_Auftrag;
            btnRechnung.Text = ZahlungResources.UmsatzdetailsZuordnungControl_Button_Rechnung;
        }

        /// <summary>
        /// The split button and context menu were created with components, so disposing it releases
        /// them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has two rows: the list takes the percent-sized row, and the auto-sized button
        /// row sits below it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            lvZuordnungen = new CYLATRO.Common.Forms.ListView.DataListView();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnAssign = new Button();
            btnLoeschen = new Button();
            sbtnRueckueberweisung = new SplitButton(components);
            cmsRueckueberweisung = new ContextMenuStrip(components);
            tsmiUmsatz = new ToolStripMenuItem();
            tsmiBestellung = new ToolStripMenuItem();
            btnAuftrag = new Button();
            btnRechnung = new Button();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            cmsRueckueberweisung.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lvZuordnungen, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(507, 150);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lvZuordnungen
            // 
            lvZuordnungen.AllowRearrangingDragAndDrop = false;
            lvZuordnungen.AllowSerialization = true;
            lvZuordnungen.AutoSelectAddedItem = true;
            lvZuordnungen.AutoSelectFirstItem = true;
            lvZuordnungen.AutoSelectNextItemAfterRemoval = true;
            lvZuordnungen.CheckBoxes = false;
            lvZuordnungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            lvZuordnungen.DataMember = string.Empty;
            lvZuordnungen.DataSource = null;
            lvZuordnungen.Dock = DockStyle.Fill;
            lvZuordnungen.EditCommand = null;
            lvZuordnungen.EmptyListMessage = "Keine Einträge vorhanden.";
            lvZuordnungen.Filter = null;
            lvZuordnungen.InfoText = null;
            lvZuordnungen.IsLoading = false;
            lvZuordnungen.Location = new Point(3, 3);
            lvZuordnungen.MultiSelect = true;
            lvZuordnungen.Name = "lvZuordnungen";
            lvZuordnungen.RemoveCommand = null;
            lvZuordnungen.SelectedItem = null;
            lvZuordnungen.Size = new Size(501, 109);
            lvZuordnungen.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnAssign);
            flowLayoutPanel1.Controls.Add(btnLoeschen);
            flowLayoutPanel1.Controls.Add(sbtnRueckueberweisung);
            flowLayoutPanel1.Controls.Add(btnAuftrag);
            flowLayoutPanel1.Controls.Add(btnRechnung);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(3, 118);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(501, 29);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // btnAssign
            // 
            btnAssign.AutoSize = true;
            btnAssign.Location = new Point(3, 3);
            btnAssign.Name = "btnAssign";
            btnAssign.Size = new Size(75, 23);
            btnAssign.TabIndex = 0;
            btnAssign.Text = "&Zuweisen…";
            btnAssign.UseVisualStyleBackColor = true;
            // 
            // btnLoeschen
            // 
            btnLoeschen.AutoSize = true;
            btnLoeschen.Location = new Point(84, 3);
            btnLoeschen.Name = "btnLoeschen";
            btnLoeschen.Size = new Size(75, 23);
            btnLoeschen.TabIndex = 1;
            btnLoeschen.Text = "&Löschen";
            btnLoeschen.UseVisualStyleBackColor = true;
            // 
            // sbtnRueckueberweisung
            // 
            sbtnRueckueberweisung.AutoSize = true;
            sbtnRueckueberweisung.ContextMenuStrip = cmsRueckueberweisung;
            sbtnRueckueberweisung.Location = new Point(165, 3);
            sbtnRueckueberweisung.Name = "sbtnRueckueberweisung";
            sbtnRueckueberweisung.Size = new Size(138, 23);
            sbtnRueckueberweisung.SplitMenuStrip = cmsRueckueberweisung;
            sbtnRueckueberweisung.TabIndex = 5;
            sbtnRueckueberweisung.Text = "Rückbuchung tätigen";
            sbtnRueckueberweisung.UseVisualStyleBackColor = true;
            // 
            // cmsRueckueberweisung
            // 
            cmsRueckueberweisung.Items.AddRange(new ToolStripItem[] { tsmiUmsatz, tsmiBestellung });
            cmsRueckueberweisung.Name = "cmsRueckueberweisung";
            cmsRueckueberweisung.Size = new Size(153, 70);
            // 
            // tsmiUmsatz
            // 
            tsmiUmsatz.Name = "tsmiUmsatz";
            tsmiUmsatz.Size = new Size(152, 22);
            tsmiUmsatz.Text = "Restbetrag";
            // 
            // tsmiBestellung
            // 
            tsmiBestellung.Name = "tsmiBestellung";
            tsmiBestellung.Size = new Size(152, 22);
            tsmiBestellung.Text = "stornierte Bestellung";
            // 
            // btnAuftrag
            // 
            btnAuftrag.AutoSize = true;
            btnAuftrag.Location = new Point(309, 3);
            btnAuftrag.Name = "btnAuftrag";
            btnAuftrag.Size = new Size(75, 23);
            btnAuftrag.TabIndex = 2;
            btnAuftrag.Text = "&Auftrag";
            btnAuftrag.UseVisualStyleBackColor = true;
            // 
            // btnRechnung
            // 
            btnRechnung.AutoSize = true;
            btnRechnung.Location = new Point(390, 3);
            btnRechnung.Name = "btnRechnung";
            btnRechnung.Size = new Size(75, 23);
            btnRechnung.TabIndex = 3;
            btnRechnung.Text = "&Rechnung";
            btnRechnung.UseVisualStyleBackColor = true;
            // 
            // UmsatzdetailsZuordnungControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UmsatzuebersichtDetailsZuordnungControl";
            Size = new Size(507, 150);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            cmsRueckueberweisung.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
