/*
 * Shows the positions of a delivery in a cylatroListViewEx bound to LieferscheinPosCtrl objects,
 * and reports user input through three actions that the host subscribes to. The constructor
 * creates the actions, builds the controls, and creates the binder over lvPositionen. It then
 * wires selection, double click and the two context-menu items to the actions. DataSource passes
 * straight through to the binder, and refreshListView asks the binder to refresh its rows.
 */
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.Collections;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    /// <summary>
    /// Die Positionen des gewählten Auftrags im Auslieferungsprozess (<see cref="AuslieferungsprozessForm"/>): eine Auswahl meldet
    /// <see cref="ActionSelectedIndexChanged"/>, ein Doppelklick öffnet die Lager der Position (<see cref="ActionOpenLagerEdit"/>), das
    /// Kontextmenü auch ihre Komponenten (<see cref="ActionOpenKomponentenEdit"/>).
    /// </summary>
    public class AuslieferungsprozessPositionenControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// These are public fields filled in the constructor; the host attaches its handlers to
        /// these instances rather than replacing them.
        /// </summary>
        public cylatroAction<LieferscheinPosCtrl> ActionSelectedIndexChanged;
        public cylatroAction<LieferscheinPosCtrl> ActionOpenLagerEdit;
        public cylatroAction<LieferscheinPosCtrl> ActionOpenKomponentenEdit;

        private readonly cylatroListViewExBinder<LieferscheinPosCtrl> _bListview;
        private GroupBox groupBox;
        private cylatroListViewEx lvPositionen;
        private ContextMenuStrip cmPositionen;
        private ToolStripMenuItem miLager;
        private ToolStripMenuItem miKomponenten;

        public brireRix<LieferscheinPosCtrl> DataSource
        {
            get { return (brireRix<LieferscheinPosCtrl>)_bListview.DataSource; }
            set { _bListview.DataSource = value; }
        }

        public AuslieferungsprozessPositionenControl()
        {
            ActionSelectedIndexChanged = new cylatroAction<LieferscheinPosCtrl>();
            ActionOpenLagerEdit = new cylatroAction<LieferscheinPosCtrl>();
            ActionOpenKomponentenEdit = new cylatroAction<LieferscheinPosCtrl>();
            InitializeComponent();
            // The binder needs lvPositionen, which exists only after InitializeComponent, so this
            // order cannot be swapped.
            _bListview = new cylatroListViewExBinder<LieferscheinPosCtrl>(lvPositionen);
            _bListview.BindAction(ActionSelectedIndexChanged, ActionOpenLagerEdit, ActionOpenKomponentenEdit);
            // A double click fires the same action as the "Lager" menu item.
            _bListview.BindDoubleClick(ActionOpenLagerEdit);
            ActionOpenLagerEdit.Bind(miLager);
            ActionOpenKomponentenEdit.Bind(miKomponenten);
            // Each change of selection in the list fires ActionSelectedIndexChanged.
            lvPositionen.SelectedIndexChanged += (sender, args) => ActionSelectedIndexChanged.Fire();

            // In design mode the columns are not chosen.
            if (DesignMode) return;
            // Chooses the five visible columns by header name; these names have to match headers
            // the binder knows for LieferscheinPosCtrl.
            _bListview.SelectHeaders("Artikelnummer", "Bezeichnung", "Auftragsmenge", "Auslieferungsmenge", "Warenlager");
        }

        public void refreshListView()
        {
            _bListview.RefreshDataObjectList();
        }

        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.lvPositionen = new cylatroListViewEx();
            this.cmPositionen = new ContextMenuStrip();
            this.miLager = new ToolStripMenuItem();
            this.miKomponenten = new ToolStripMenuItem();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();

            this.miLager.Name = "miLager";
            this.miLager.Text = "Lager";
            this.miKomponenten.Name = "miKomponenten";
            this.miKomponenten.Text = "Komponenten";
            this.cmPositionen.Items.AddRange(new ToolStripItem[] { this.miLager, this.miKomponenten });
            this.cmPositionen.Name = "cmPositionen";

            this.groupBox.Controls.Add(this.lvPositionen);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(454, 306);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Positionen";

            this.lvPositionen.ContextMenuStrip = this.cmPositionen;
            this.lvPositionen.Dock = DockStyle.Fill;
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "AuslieferungsprozessPositionenControl";
            this.Size = new System.Drawing.Size(454, 306);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
