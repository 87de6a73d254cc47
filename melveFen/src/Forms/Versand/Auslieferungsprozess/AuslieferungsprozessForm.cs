/*
 * Runs a modal dialog with delivery notes on the left and their positions on the right, acting as
 * a thin view over two child controls. Callers fill the lists through Auftraege and Positionen and
 * subscribe to the child controls' actions, which are exposed as properties. The outcome reaches
 * the caller through DialogResult: each footer handler sets OK, Cancel or Yes before calling
 * Close. The form holds no data of its own, so every property and public method hands straight
 * through to one of the two controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using privaNix;
using talteNor.cylatroForm;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.ControllerClasses.DbObjectController;
using System.Windows.Forms;
using prireTec.Collections;
using melveFen.Forms.Versand.Auslieferungsprozess.Controls;

namespace melveFen.Forms.Versand.Auslieferungsprozess
{
    public class AuslieferungsprozessForm : cylatroForm
    {
        private IContainer components;
        private cylatroDialogFooter dialogFooter;
        private cylatroDialogHeader dialogHeader;
        private TableLayoutPanel tableLayoutPanel;
        private AuslieferungsprozessAuftraegeControl auftraegeControl;
        private AuslieferungsprozessPositionenControl positionenControl;

        #region Konstruktor
        public AuslieferungsprozessForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Pass-through to the order list control; the form keeps no copy, so reads return whatever
        /// that control currently holds.
        /// </summary>
        public List<LieferscheinCtrl> Auftraege
        {
            get { return this.auftraegeControl.DataSource; }
            set { this.auftraegeControl.DataSource = value; }
        }

        /// <summary>
        /// Works like Auftraege: reads and writes go directly to positionenControl, so the value is
        /// whatever that control holds at the moment.
        /// </summary>
        public brireRix<LieferscheinPosCtrl> Positionen
        {
            get { return this.positionenControl.DataSource; }
            set { this.positionenControl.DataSource = value; }
        }

        /// <summary>
        /// These actions are exposed straight from the child controls so a controller can subscribe
        /// without the form forwarding each event.
        /// </summary>
        public cylatroAction<LieferscheinCtrl> ActionAuftragGewaehlt { get { return this.auftraegeControl.ActionAuftragGewaehlt; } }

        public cylatroAction<LieferscheinPosCtrl> ActionSelectedPositionsIndexChanged { get { return this.positionenControl.ActionSelectedIndexChanged; } }

        public cylatroAction<LieferscheinPosCtrl> ActionOpenPositionLagerEdit { get { return this.positionenControl.ActionOpenLagerEdit; } }

        public cylatroAction<LieferscheinPosCtrl> ActionOpenPositionKomponentenEdit { get { return this.positionenControl.ActionOpenKomponentenEdit; } }

        #endregion

        #region Public Methods
        /// <summary>
        /// Only marks the given orders in the list; it neither filters nor changes selection.
        /// </summary>
        public void knotenFettdrucken(IEnumerable<LieferscheinCtrl> lItems)
        {
            this.auftraegeControl.knotenFettdruck(lItems);
        }

        /// <summary>
        /// Delegates only to the positions control's refreshListView; the form does not reassign or
        /// reload Positionen itself.
        /// </summary>
        public void refreshPositionen()
        {
            this.positionenControl.refreshListView();
        }

        #endregion

        #region Events
        private void clickedCancel(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel; the order matters
            // only for callers reading the result after closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Mirrors clickedCancel: DialogResult is set before Close, so ShowDialog returns OK.
        /// </summary>
        private void clickedOK(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnFettdruck_Click(object sender, System.EventArgs e)
        {
            // The third footer button closes with Yes rather than OK, so the caller can tell the
            // highlight request apart from a plain confirm and must check for Yes explicitly.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components can be null because InitializeComponent never assigns it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header docks to the top and the footer to the bottom, and a one-row table fills the
        /// rest, giving the order list 20% of the width and the positions 80%. Both DataSources
        /// start as null until a caller sets Auftraege and Positionen. The three footer buttons
        /// come from resources and are wired to clickedOK, clickedCancel and btnFettdruck_Click.
        /// The table is added before the header and footer because WinForms docks the last-added
        /// control first, so the header and footer claim their edges before the Fill.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuslieferungsprozessForm));
            this.dialogFooter = new cylatroDialogFooter();
            this.dialogHeader = new cylatroDialogHeader();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.auftraegeControl = new AuslieferungsprozessAuftraegeControl();
            this.positionenControl = new AuslieferungsprozessPositionenControl();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = SystemColors.Control;
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons"));
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons1"));
            this.dialogFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("dialogFooter.Buttons2"));
            this.dialogFooter.Dock = DockStyle.Bottom;
            this.dialogFooter.Location = new Point(0, 362);
            this.dialogFooter.Name = "dialogFooter";
            this.dialogFooter.Size = new Size(574, 42);
            this.dialogFooter.TabIndex = 0;
            this.dialogFooter.Text = "dialogFooter";
            this.dialogFooter.ClickedOK += new System.EventHandler(this.clickedOK);
            this.dialogFooter.ClickedCancel += new System.EventHandler(this.clickedCancel);
            this.dialogFooter.ClickedCustom1 += new System.EventHandler(this.btnFettdruck_Click);
            // 
            // dialogHeader
            // 
            this.dialogHeader.BackColor = Color.White;
            this.dialogHeader.Description = "Auslieferungsprozess";
            this.dialogHeader.Dock = DockStyle.Top;
            this.dialogHeader.HelpImage = null;
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new Point(0, 0);
            this.dialogHeader.Margin = new Padding(0);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new Size(574, 50);
            this.dialogHeader.TabIndex = 1;
            this.dialogHeader.Text = "Auslieferungsprozess";
            this.dialogHeader.TextImage = (Image)resources.GetObject("dialogHeader.TextImage");
            this.dialogHeader.TextResourceName = "";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            this.tableLayoutPanel.Controls.Add(this.auftraegeControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.positionenControl, 1, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 50);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(574, 312);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // auftraegeControl
            // 
            this.auftraegeControl.DataSource = null;
            this.auftraegeControl.Dock = DockStyle.Fill;
            this.auftraegeControl.Location = new Point(3, 3);
            this.auftraegeControl.Name = "auftraegeControl";
            this.auftraegeControl.Size = new Size(108, 306);
            this.auftraegeControl.TabIndex = 0;
            // 
            // positionenControl
            // 
            this.positionenControl.DataSource = null;
            this.positionenControl.Dock = DockStyle.Fill;
            this.positionenControl.Location = new Point(117, 3);
            this.positionenControl.Name = "positionenControl";
            this.positionenControl.Size = new Size(454, 306);
            this.positionenControl.TabIndex = 1;
            // 
            // AuslieferungsprozessForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 404);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.dialogHeader);
            this.Controls.Add(this.dialogFooter);
            this.MinimumSize = new Size(590, 442);
            this.Name = "AuslieferungsprozessForm";
            this.Text = "Auslieferungsprozess";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
