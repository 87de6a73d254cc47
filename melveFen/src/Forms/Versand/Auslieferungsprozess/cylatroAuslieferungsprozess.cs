/*
 * A Windows Forms dialog that collects orders, pick lists and delivery notes into a
 * cylatroDeliveryProcess and shows them for processing. Each add or remove call goes to the
 * process object and then rebuilds the left list from its LieferscheinController. The list has one
 * node per delivery note, labelled with its order number. Selecting a node puts a new
 * EinzelauslieferungControl for that note into the right panel. The footer ends the process by
 * delivering, saving or closing it, and F11 switches between fullscreen and the normal view while
 * keeping the splitter width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using privaNix;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Versand.Auslieferungsprozess.Controls;
using prireTec.classes.solsaTec;
using lanvaFen;
using TreeView = System.Windows.Forms.TreeView;

namespace melveFen.Forms.Versand.Auslieferungsprozess
{
    public class cylatroAuslieferungsprozess : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Format for the window title; _formTitle fills in "Vollbild" or "Normalansicht".
        /// </summary>
        private const string Function = "Versandprozess {0}";

        /// <summary>
        /// Holds all orders and delivery notes of this dialog; the list and the detail panel only
        /// show its contents.
        /// </summary>
        private readonly cylatroDeliveryProcess _deliveryProcess;

        private bool _blFullscreen;
        /// <summary>
        /// Left panel width to restore when leaving fullscreen; the SplitterMoved handler updates
        /// it only in the normal view.
        /// </summary>
        private int _intSplitterPos;
        /// <summary>
        /// Right-hand panel that holds the detail control of the selected entry.
        /// </summary>
        private readonly SplitterPanel _vSplitterPanel;

        public cylatroAuslieferungsprozess()
        {
            _deliveryProcess = new cylatroDeliveryProcess();

            _intSplitterPos = 170;

            InitializeComponent();

            // Replaces the designer title "Strategieprozess" with "Versandprozess Normalansicht",
            // since _fullscreen starts as false.
            Text = _formTitle();

            // Overrides the designer's 158 with the stored 170, so the first layout and later
            // fullscreen restores use the same value.
            splitContainer1.SplitterDistance = _intSplitterPos;
            _vSplitterPanel = splitContainer1.Panel2;
        }

        //========================================//
        //=== Public body
        //========================================//

        /// <summary>
        /// Fügt der Versandliste eine Pickliste hinzu.
        /// </summary>
        /// <param name="oPickliste">Pickliste</param>
        public void addPicklist(cylatroPickliste oPickliste)
        {
            // Wraps the single pick list so it goes through the range path and its refresh.
            var lPicklist = new cylatroPicklisteList { oPickliste };
            addPicklistRange(lPicklist);
        }

        /// <summary>
        /// Fügt die in der Pickliste enthaltenen Bestellungen der Versandliste hinzu.
        /// </summary>
        /// <param name="lPicklisten">Liste der Picklisten</param>
        public void addPicklistRange(cylatroPicklisteList lPicklisten)
        {
            _deliveryProcess.addPicklistRange(lPicklisten);
            _refreshTreeView();
        }

        /// <summary>
        /// Fügt einen Lieferschein zu dem Versandprozess hinzu.
        /// </summary>
        /// <param name="oLieferschein">Lieferschein</param>
        public void addDeliveryOrder(cylatroLieferschein oLieferschein)
        {
            // The delivery note is wrapped in a LieferscheinCtrl, the same type that the list
            // nodes carry in their Tag.
            _deliveryProcess.addDeliveryOrder(new LieferscheinCtrl(oLieferschein));
            _refreshTreeView();
        }

        /// <summary>
        /// Fügt eine Bestellung der Versandliste hinzu.
        /// </summary>
        /// <param name="oBestellung">Bestellung</param>
        public void addOrder(cylatroBestellung oBestellung)
        {
            // Like the range variants, this refreshes the list, so the new order appears at once.
            _deliveryProcess.addOrder(oBestellung);
            _refreshTreeView();
        }

        /// <summary>
        /// Fügt Bestellungen der Versandliste hinzu.
        /// </summary>
        /// <param name="lBestellungen">Liste der Bestellungen</param>
        public void addOrderRange(cylatroBestellungList lBestellungen)
        {
            _deliveryProcess.addOrderRange(lBestellungen);
            _refreshTreeView();
        }

        /// <summary>
        /// Entfernt eine Bestellung aus der Versandliste.
        /// </summary>
        /// <param name="oBestellung">Bestellung</param>
        public void removeOrder(cylatroBestellung oBestellung)
        {
            // The list is refreshed here, so a removed order disappears at once.
            _deliveryProcess.removeOrder(oBestellung);
            _refreshTreeView();
        }

        /// <summary>
        /// Entfernt Bestellungen aus der Versandliste.
        /// </summary>
        /// <param name="lBestellungen">Liste der Bestellungen</param>
        public void removeOrderRange(cylatroBestellungList lBestellungen)
        {
            // As with removeOrder, the visible list is refreshed.
            _deliveryProcess.removeOrderRange(lBestellungen);
            _refreshTreeView();
        }

        //========================================//
        //=== Private body
        //========================================//

        /// <summary>
        /// Ladet die Versandliste neu.
        /// </summary>
        private void _refreshTreeView()
        {
            // Rebuilds the list from scratch on each call, so the selection and any bold fonts are
            // lost; the right panel keeps its last detail control.
            treeView1.Nodes.Clear();
            foreach (var mailHtmlResult in _getLieferscheine())
            {
                var node = new TreeNode
                {
                    Tag = mailHtmlResult
                };

                // The node shows the order number of the note's order, while its Tag keeps the
                // LieferscheinCtrl for treeView_AfterSelect.
                node.Text = mailHtmlResult.Auftrag.cBestellNr;
                treeView1.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Setzt alle fett hervorgehobenen Einträge der Versandliste auf normale Schrift zurück.
        /// </summary>
        private void _clearArtikelSelection()
        {
            // Only top-level nodes are checked, which are the only ones _refreshTreeView creates;
            // nodes without their own font are skipped.
            foreach (TreeNode oNode in treeView1.Nodes.Cast<TreeNode>()
                .Where(c => c.NodeFont != null && c.NodeFont.Bold))
            {
                // The regular font is built from the tree's own font, so the node looks like the
                // entries that never had a font of their own.
                oNode.NodeFont = new Font(treeView1.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Formular - Eventhandler - Toggelt den Vollbild Modus
        /// </summary>
        private void form_Keydown(object s, KeyEventArgs k)
        {
            // Only F11 is handled; other keys have no effect here.
            switch (k.KeyCode)
            {
                case Keys.F11:
                    _fullscreen = !_fullscreen;
                    break;
            }
        }

        /// <summary>
        /// Footer - EventHandler - Bricht den Vorgang ab.
        /// </summary>
        private void footerButtons_OnClickedCancel(object sender, EventArgs e)
        {
            // The process is closed before the dialog; form_OnFormClosing then also sees a result
            // other than OK.
            _deliveryProcess.close();

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Footer - EventHandler - Startet den Lieferprozess.
        /// </summary>
        private void footerButtons_OnClickedOK(object sender, EventArgs e)
        {
            // The delivery runs first; the OK result then keeps form_OnFormClosing from closing
            // the process.
            _deliveryProcess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Footer - EventHandler - Speichert den Zustand.
        /// </summary>
        private void footerButtons_OnClickedCustom1(object sender, EventArgs e)
        {
            // Saves the process state and also returns OK, so the closing handler leaves the
            // process as it is.
            _deliveryProcess.save();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Formular - EventHandler - Beendet den Prozess in den Prozesszustand Offen/Geschlossen.
        /// </summary>
        private void form_OnFormClosing(object s, FormClosingEventArgs e)
        {
            // This handler runs on every close, including after OK, Save and Cancel. After
            // deliver() or save() the result is OK, and the process is left as it is.
            if (DialogResult != DialogResult.OK)
            {
                _deliveryProcess.close();

                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Liste - EventHandler - Zeigt den Auftrag in der Liste an.
        /// </summary>
        private void treeView_AfterSelect(object s, TreeViewEventArgs e)
        {
            // Returns early when no node or an empty node is selected, because the cast below
            // needs a LieferscheinCtrl in the Tag.
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            var tempLsCtrl = (LieferscheinCtrl)e.Node.Tag;

            var tempControl = new EinzelauslieferungControl(tempLsCtrl)
            {
                Dock = DockStyle.Fill
            };

            // Clearing Panel2 drops the detail control of the previous selection, so only one
            // detail panel is shown at a time. The previous control is disposed first.
            foreach (Control oOldControl in _vSplitterPanel.Controls.Cast<Control>().ToList())
            {
                oOldControl.Dispose();
            }
            _vSplitterPanel.Controls.Clear();
            _vSplitterPanel.Controls.Add(tempControl);

            // A handler is attached to each new detail control; when a position is selected, the
            // passed article list is ignored and every bold entry in the list is reset.
            tempControl.PositionSelected += delegate(List<int> lArtikel)
            {
                _clearArtikelSelection();
            };
            // Also reset once right away, so a newly selected note starts with no bold entries.
            _clearArtikelSelection();
        }

        /// <summary>
        /// Liste - Eventhandler - Ändert den Seitenrand des Vorschaufensters.
        /// </summary>
        private void cylatroAuslieferungsprozess_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // In fullscreen the splitter is pushed to Panel1MinSize; not saving it here keeps the
            // normal-view width for the way back.
            if (!_fullscreen)
            {
                _intSplitterPos = splitContainer1.SplitterDistance;
            }
        }
        
        /// <summary>
        /// Toggling hides header and footer and collapses the left panel, or brings them back.
        /// Example: the user drags the splitter to 220, F11 moves it to the minimum while
        /// _intSplitterPos stays 220, and a second F11 sets 220 again.
        /// </summary>
        private bool _fullscreen
        {
            get { return _blFullscreen; }
            set
            {
                // The flag is stored before the splitter moves, so the SplitterMoved handler
                // already sees fullscreen and does not overwrite the saved width.
                _blFullscreen = value;

                cylatroDialogHeader1.Visible = cylatroDialogFooter1.Visible = !_fullscreen;
                splitContainer1.SplitterDistance = _fullscreen ? splitContainer1.Panel1MinSize : _intSplitterPos;

                // Keeps the title in step with the mode, for example "Versandprozess Vollbild".
                Text = _formTitle();
            }
        }
        
        private string _formTitle()
        {
            return string.Format(Function, 
                    _fullscreen 
                    ? 
                    "Vollbild" 
                    :
                    "Normalansicht");
        }


        private IEnumerable<LieferscheinCtrl> _getLieferscheine()
        {
            // The list shows this sequence in exactly its order.
            return _deliveryProcess.LieferscheinController;
        }



        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(cylatroAuslieferungsprozess));
            tableLayoutPanel1 = new TableLayoutPanel();
            cylatroDialogHeader1 = new cylatroDialogHeader();
            cylatroDialogFooter1 = new cylatroDialogFooter();
            splitContainer1 = new SplitContainer();
            groupBox1 = new GroupBox();
            treeView1 = new TreeView();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,
                100F));
            tableLayoutPanel1.Controls.Add(cylatroDialogHeader1,
                0, 0);
            tableLayoutPanel1.Controls.Add(cylatroDialogFooter1,
                0, 2);
            tableLayoutPanel1.Controls.Add(splitContainer1,
                0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,
                100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(784,
                562);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cylatroDialogHeader1.BackColor = Color.White;
            cylatroDialogHeader1.Description = "Lieferschein Strategi - Prozess";
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = "";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new Point(0,
                0);
            cylatroDialogHeader1.Margin = new Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new Size(784,
                50);
            cylatroDialogHeader1.TabIndex = 0;
            cylatroDialogHeader1.Text = "Versandhelfer";
            cylatroDialogHeader1.TextImage = (Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |
                                AnchorStyles.Right;
            cylatroDialogFooter1.BackColor = SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons1"));
            cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons2"));
            cylatroDialogFooter1.Location = new Point(0,
                520);
            cylatroDialogFooter1.Margin = new Padding(0);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new Size(784,
                42);
            cylatroDialogFooter1.TabIndex = 1;
            cylatroDialogFooter1.Text = "Strategischer Bestellschein";
            cylatroDialogFooter1.ClickedOK += new EventHandler(footerButtons_OnClickedOK);
            cylatroDialogFooter1.ClickedCancel += new EventHandler(footerButtons_OnClickedCancel);
            cylatroDialogFooter1.ClickedCustom1 += new EventHandler(footerButtons_OnClickedCustom1);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0,
                50);
            splitContainer1.Margin = new Padding(0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBox1);
            splitContainer1.Panel2MinSize = 400;
            splitContainer1.Size = new Size(784,
                470);
            splitContainer1.SplitterDistance = 158;
            splitContainer1.TabIndex = 2;
            splitContainer1.SplitterMoved += new SplitterEventHandler(cylatroAuslieferungsprozess_SplitterMoved);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(treeView1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(0,
                0);
            groupBox1.Margin = new Padding(2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(158,
                470);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Versandliste";
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.Location = new Point(4,
                17);
            treeView1.Margin = new Padding(0);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(150,
                449);
            treeView1.TabIndex = 0;
            treeView1.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            // 
            // cylatroAuslieferungsprozess
            // 
            AutoScaleDimensions = new SizeF(6F,
                13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784,
                562);
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(800,
                600);
            Name = "cylatroAuslieferungsprozess";
            Text = "Strategieprozess";
            FormClosing += new FormClosingEventHandler(form_OnFormClosing);
            KeyDown += new KeyEventHandler(form_Keydown);
            tableLayoutPanel1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        /// <summary>
        /// Left list of delivery notes; only _refreshTreeView fills it, and its AfterSelect event
        /// decides what the right panel shows.
        /// </summary>
        private TreeView treeView1;
    }
}
