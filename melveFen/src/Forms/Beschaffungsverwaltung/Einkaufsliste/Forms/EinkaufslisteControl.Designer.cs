namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms
{
    partial class EinkaufslisteControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_lieferartikelManager != null)
                    _lieferartikelManager.ActionDataCompleted.Run -= DataSourceDataChanged;
                _lieferartikelManager?.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lvLieferartikel = new CYLATRO.Common.Forms.ListView.DataListView();
            cmsListView = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            tsmiStandardLieferantenSetzen = new System.Windows.Forms.ToolStripMenuItem();
            cmsFind = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiStandard = new System.Windows.Forms.ToolStripMenuItem();
            tsmiSchnellster = new System.Windows.Forms.ToolStripMenuItem();
            tsmiGuenstigster = new System.Windows.Forms.ToolStripMenuItem();
            tsmiBestimmter = new System.Windows.Forms.ToolStripMenuItem();
            tsmiCreateOrder = new System.Windows.Forms.ToolStripMenuItem();
            cmsOrder = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
            tsmiOrderAll = new System.Windows.Forms.ToolStripMenuItem();
            tsmiLieferantenzuordnung = new System.Windows.Forms.ToolStripMenuItem();
            tsmiOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
            tsmiArtikelStatistik = new System.Windows.Forms.ToolStripMenuItem();
            tsmiArtikelZusammenfuegen = new System.Windows.Forms.ToolStripMenuItem();
            tsmiArtikelHinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnLoeschen = new System.Windows.Forms.Button();
            btnFind = new privaNix.SplitButton(components);
            btnOrder = new privaNix.SplitButton(components);
            btnLiefArtZuordnen = new System.Windows.Forms.Button();
            btnArtikelOeffnen = new System.Windows.Forms.Button();
            btnArtikelstatistikOeffnen = new System.Windows.Forms.Button();
            btnArtikelHinzufuegen = new System.Windows.Forms.Button();
            btnSplitArtikelZusammenfassen = new privaNix.SplitButton(components);
            cmsArtikelZusammenfassen = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiZuWarenlager = new System.Windows.Forms.ToolStripMenuItem();
            lblStatus = new System.Windows.Forms.Label();
            filterControl = new FilterControl();
            tableLayoutPanel1.SuspendLayout();
            cmsListView.SuspendLayout();
            cmsFind.SuspendLayout();
            cmsOrder.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            cmsArtikelZusammenfassen.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(lvLieferartikel, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
            tableLayoutPanel1.Controls.Add(lblStatus, 1, 2);
            tableLayoutPanel1.Controls.Add(filterControl, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(1531, 924);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lvLieferartikel
            // 
            lvLieferartikel.AllowRearrangingDragAndDrop = false;
            lvLieferartikel.AllowSerialization = true;
            lvLieferartikel.AutoSelectAddedItem = true;
            lvLieferartikel.AutoSelectFirstItem = true;
            lvLieferartikel.AutoSelectNextItemAfterRemoval = true;
            lvLieferartikel.CheckBoxes = false;
            lvLieferartikel.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            tableLayoutPanel1.SetColumnSpan(lvLieferartikel, 2);
            lvLieferartikel.ContextMenuStrip = cmsListView;
            lvLieferartikel.DataMember = string.Empty;
            lvLieferartikel.DataSource = null;
            lvLieferartikel.Dock = System.Windows.Forms.DockStyle.Fill;
            lvLieferartikel.EditCommand = null;
            lvLieferartikel.EmptyListMessage = "Keine Einträge vorhanden.";
            lvLieferartikel.Filter = null;
            lvLieferartikel.InfoText = null;
            lvLieferartikel.IsLoading = false;
            lvLieferartikel.Location = new System.Drawing.Point(5, 49);
            lvLieferartikel.Margin = new System.Windows.Forms.Padding(5);
            lvLieferartikel.MultiSelect = true;
            lvLieferartikel.Name = "lvLieferartikel";
            lvLieferartikel.RemoveCommand = null;
            lvLieferartikel.SelectedItem = null;
            lvLieferartikel.Size = new System.Drawing.Size(1521, 798);
            lvLieferartikel.TabIndex = 1;
            lvLieferartikel.KeyPress += lvLieferartikel_KeyPress;
            // 
            // cmsListView
            // 
            cmsListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiDelete, tsmiStandardLieferantenSetzen, tsmiCreateOrder, tsmiLieferantenzuordnung, tsmiOpenArtikel, tsmiArtikelStatistik, tsmiArtikelZusammenfuegen, tsmiArtikelHinzufuegen });
            cmsListView.Name = "contextMenuStrip1";
            cmsListView.Size = new System.Drawing.Size(263, 196);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new System.Drawing.Size(262, 24);
            tsmiDelete.Text = "Löschen";
            // 
            // tsmiStandardLieferantenSetzen
            // 
            tsmiStandardLieferantenSetzen.DropDown = cmsFind;
            tsmiStandardLieferantenSetzen.Name = "tsmiStandardLieferantenSetzen";
            tsmiStandardLieferantenSetzen.Size = new System.Drawing.Size(262, 24);
            tsmiStandardLieferantenSetzen.Text = "Standard Lieferanten setzen";
            // 
            // cmsFind
            // 
            cmsFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiStandard, tsmiSchnellster, tsmiGuenstigster, tsmiBestimmter });
            cmsFind.Name = "btnFindCMS";
            cmsFind.OwnerItem = tsmiStandardLieferantenSetzen;
            cmsFind.Size = new System.Drawing.Size(285, 100);
            // 
            // tsmiStandard
            // 
            tsmiStandard.Name = "tsmiStandard";
            tsmiStandard.Size = new System.Drawing.Size(284, 24);
            tsmiStandard.Text = "Standard Lieferanten setzten";
            // 
            // tsmiSchnellster
            // 
            tsmiSchnellster.Name = "tsmiSchnellster";
            tsmiSchnellster.Size = new System.Drawing.Size(284, 24);
            tsmiSchnellster.Text = "Schnellsten Lieferanten setzten";
            // 
            // tsmiGuenstigster
            // 
            tsmiGuenstigster.Name = "tsmiGuenstigster";
            tsmiGuenstigster.Size = new System.Drawing.Size(284, 24);
            tsmiGuenstigster.Text = "Günstigsten Lieferanten setzten";
            // 
            // tsmiBestimmter
            // 
            tsmiBestimmter.Name = "tsmiBestimmter";
            tsmiBestimmter.Size = new System.Drawing.Size(284, 24);
            tsmiBestimmter.Text = "Bestimmten Lieferanten setzen";
            // 
            // tsmiCreateOrder
            // 
            tsmiCreateOrder.DropDown = cmsOrder;
            tsmiCreateOrder.Name = "tsmiCreateOrder";
            tsmiCreateOrder.Size = new System.Drawing.Size(262, 24);
            tsmiCreateOrder.Text = "Bestellung erzeugen";
            // 
            // cmsOrder
            // 
            cmsOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiOrderSelected, tsmiOrderAll });
            cmsOrder.Name = "contextMenuStrip1";
            cmsOrder.OwnerItem = tsmiCreateOrder;
            cmsOrder.Size = new System.Drawing.Size(302, 52);
            // 
            // tsmiOrderSelected
            // 
            tsmiOrderSelected.Name = "tsmiOrderSelected";
            tsmiOrderSelected.Size = new System.Drawing.Size(301, 24);
            tsmiOrderSelected.Text = "Bestellung für markierte erzeugen";
            // 
            // tsmiOrderAll
            // 
            tsmiOrderAll.Name = "tsmiOrderAll";
            tsmiOrderAll.Size = new System.Drawing.Size(301, 24);
            tsmiOrderAll.Text = "Bestellung für alle erzeugen";
            // 
            // tsmiLieferantenzuordnung
            // 
            tsmiLieferantenzuordnung.Name = "tsmiLieferantenzuordnung";
            tsmiLieferantenzuordnung.Size = new System.Drawing.Size(262, 24);
            tsmiLieferantenzuordnung.Text = "Lieferantenzuordnung";
            // 
            // tsmiOpenArtikel
            // 
            tsmiOpenArtikel.Name = "tsmiOpenArtikel";
            tsmiOpenArtikel.Size = new System.Drawing.Size(262, 24);
            tsmiOpenArtikel.Text = "Artikel öffnen";
            // 
            // tsmiArtikelStatistik
            // 
            tsmiArtikelStatistik.Name = "tsmiArtikelStatistik";
            tsmiArtikelStatistik.Size = new System.Drawing.Size(262, 24);
            tsmiArtikelStatistik.Text = "Artikelstatistik aufrufen";
            // 
            // tsmiArtikelZusammenfuegen
            // 
            tsmiArtikelZusammenfuegen.Name = "tsmiArtikelZusammenfuegen";
            tsmiArtikelZusammenfuegen.Size = new System.Drawing.Size(262, 24);
            tsmiArtikelZusammenfuegen.Text = "Artikel zusammenfassen";
            // 
            // tsmiArtikelHinzufuegen
            // 
            tsmiArtikelHinzufuegen.Name = "tsmiArtikelHinzufuegen";
            tsmiArtikelHinzufuegen.Size = new System.Drawing.Size(262, 24);
            tsmiArtikelHinzufuegen.Text = "Eintrag duplizieren";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnLoeschen);
            flowLayoutPanel1.Controls.Add(btnFind);
            flowLayoutPanel1.Controls.Add(btnOrder);
            flowLayoutPanel1.Controls.Add(btnLiefArtZuordnen);
            flowLayoutPanel1.Controls.Add(btnArtikelOeffnen);
            flowLayoutPanel1.Controls.Add(btnArtikelstatistikOeffnen);
            flowLayoutPanel1.Controls.Add(btnArtikelHinzufuegen);
            flowLayoutPanel1.Controls.Add(btnSplitArtikelZusammenfassen);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 852);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(1477, 72);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // btnLoeschen
            // 
            btnLoeschen.AutoSize = true;
            btnLoeschen.Location = new System.Drawing.Point(4, 4);
            btnLoeschen.Margin = new System.Windows.Forms.Padding(4);
            btnLoeschen.Name = "btnLoeschen";
            btnLoeschen.Size = new System.Drawing.Size(120, 28);
            btnLoeschen.TabIndex = 2;
            btnLoeschen.Text = "&Löschen";
            btnLoeschen.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            btnFind.AutoSize = true;
            btnFind.ContextMenuStrip = cmsFind;
            btnFind.Location = new System.Drawing.Point(132, 4);
            btnFind.Margin = new System.Windows.Forms.Padding(4);
            btnFind.Name = "btnFind";
            btnFind.Size = new System.Drawing.Size(228, 28);
            btnFind.SplitMenuStrip = cmsFind;
            btnFind.TabIndex = 3;
            btnFind.Text = "&Standard Lieferanten setzen";
            btnFind.UseVisualStyleBackColor = true;
            // 
            // btnOrder
            // 
            btnOrder.AutoSize = true;
            btnOrder.ContextMenuStrip = cmsOrder;
            btnOrder.Location = new System.Drawing.Point(368, 4);
            btnOrder.Margin = new System.Windows.Forms.Padding(4);
            btnOrder.Name = "btnOrder";
            btnOrder.Size = new System.Drawing.Size(190, 28);
            btnOrder.SplitMenuStrip = cmsOrder;
            btnOrder.TabIndex = 4;
            btnOrder.Text = "&Bestellung erzeugen";
            btnOrder.UseVisualStyleBackColor = true;
            // 
            // btnLiefArtZuordnen
            // 
            btnLiefArtZuordnen.AutoSize = true;
            btnLiefArtZuordnen.Location = new System.Drawing.Point(566, 4);
            btnLiefArtZuordnen.Margin = new System.Windows.Forms.Padding(4);
            btnLiefArtZuordnen.Name = "btnLiefArtZuordnen";
            btnLiefArtZuordnen.Size = new System.Drawing.Size(200, 28);
            btnLiefArtZuordnen.TabIndex = 5;
            btnLiefArtZuordnen.Text = "Lieferanten&zuordnung";
            btnLiefArtZuordnen.UseVisualStyleBackColor = true;
            // 
            // btnArtikelOeffnen
            // 
            btnArtikelOeffnen.AutoSize = true;
            btnArtikelOeffnen.Location = new System.Drawing.Point(774, 4);
            btnArtikelOeffnen.Margin = new System.Windows.Forms.Padding(4);
            btnArtikelOeffnen.Name = "btnArtikelOeffnen";
            btnArtikelOeffnen.Size = new System.Drawing.Size(127, 28);
            btnArtikelOeffnen.TabIndex = 6;
            btnArtikelOeffnen.Text = "&Artikel öffnen";
            btnArtikelOeffnen.UseVisualStyleBackColor = true;
            // 
            // btnArtikelstatistikOeffnen
            // 
            btnArtikelstatistikOeffnen.AutoSize = true;
            btnArtikelstatistikOeffnen.Location = new System.Drawing.Point(909, 4);
            btnArtikelstatistikOeffnen.Margin = new System.Windows.Forms.Padding(4);
            btnArtikelstatistikOeffnen.Name = "btnArtikelstatistikOeffnen";
            btnArtikelstatistikOeffnen.Size = new System.Drawing.Size(200, 28);
            btnArtikelstatistikOeffnen.TabIndex = 7;
            btnArtikelstatistikOeffnen.Text = "Artikel&statistik aufrufen";
            btnArtikelstatistikOeffnen.UseVisualStyleBackColor = true;
            // 
            // btnArtikelHinzufuegen
            // 
            btnArtikelHinzufuegen.AutoSize = true;
            btnArtikelHinzufuegen.Location = new System.Drawing.Point(1117, 4);
            btnArtikelHinzufuegen.Margin = new System.Windows.Forms.Padding(4);
            btnArtikelHinzufuegen.Name = "btnArtikelHinzufuegen";
            btnArtikelHinzufuegen.Size = new System.Drawing.Size(152, 28);
            btnArtikelHinzufuegen.TabIndex = 8;
            btnArtikelHinzufuegen.Text = "Eintrag &duplizieren";
            btnArtikelHinzufuegen.UseVisualStyleBackColor = true;
            // 
            // btnSplitArtikelZusammenfassen
            // 
            btnSplitArtikelZusammenfassen.AutoSize = true;
            btnSplitArtikelZusammenfassen.ContextMenuStrip = cmsArtikelZusammenfassen;
            btnSplitArtikelZusammenfassen.Location = new System.Drawing.Point(4, 40);
            btnSplitArtikelZusammenfassen.Margin = new System.Windows.Forms.Padding(4);
            btnSplitArtikelZusammenfassen.Name = "btnSplitArtikelZusammenfassen";
            btnSplitArtikelZusammenfassen.Size = new System.Drawing.Size(252, 28);
            btnSplitArtikelZusammenfassen.SplitMenuStrip = cmsArtikelZusammenfassen;
            btnSplitArtikelZusammenfassen.TabIndex = 10;
            btnSplitArtikelZusammenfassen.Text = "Artikel zusammen&fassen";
            btnSplitArtikelZusammenfassen.UseVisualStyleBackColor = true;
            // 
            // cmsArtikelZusammenfassen
            // 
            cmsArtikelZusammenfassen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiZuWarenlager });
            cmsArtikelZusammenfassen.Name = "contextMenuStrip1";
            cmsArtikelZusammenfassen.Size = new System.Drawing.Size(183, 28);
            // 
            // tsmiZuWarenlager
            // 
            tsmiZuWarenlager.Name = "tsmiZuWarenlager";
            tsmiZuWarenlager.Size = new System.Drawing.Size(182, 24);
            tsmiZuWarenlager.Text = "zu Warenlager...";
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStatus.Location = new System.Drawing.Point(1481, 852);
            lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(46, 72);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "label1";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterControl
            // 
            filterControl.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(filterControl, 2);
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            filterControl.Location = new System.Drawing.Point(5, 5);
            filterControl.Margin = new System.Windows.Forms.Padding(5);
            filterControl.Name = "filterControl";
            filterControl.Size = new System.Drawing.Size(1521, 34);
            filterControl.TabIndex = 0;
            // 
            // EinkaufslisteControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "EinkaufslisteControl";
            Size = new System.Drawing.Size(1531, 924);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            cmsListView.ResumeLayout(false);
            cmsFind.ResumeLayout(false);
            cmsOrder.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            cmsArtikelZusammenfassen.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private CYLATRO.Common.Forms.ListView.DataListView lvLieferartikel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnLoeschen;
        private privaNix.SplitButton btnFind;
        private privaNix.SplitButton btnOrder;
        private System.Windows.Forms.Button btnLiefArtZuordnen;
        private System.Windows.Forms.ContextMenuStrip cmsFind;
        private System.Windows.Forms.ToolStripMenuItem tsmiStandard;
        private System.Windows.Forms.ToolStripMenuItem tsmiSchnellster;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuenstigster;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestimmter;
        private System.Windows.Forms.ContextMenuStrip cmsOrder;
        private System.Windows.Forms.ContextMenuStrip cmsListView;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrderSelected;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrderAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelStatistik;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenArtikel;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmiStandardLieferantenSetzen;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiLieferantenzuordnung;
        private System.Windows.Forms.Button btnArtikelOeffnen;
        private System.Windows.Forms.Button btnArtikelstatistikOeffnen;
        private FilterControl filterControl;
        private System.Windows.Forms.Button btnArtikelHinzufuegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelZusammenfuegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelHinzufuegen;
        private privaNix.SplitButton btnSplitArtikelZusammenfassen;
        private System.Windows.Forms.ContextMenuStrip cmsArtikelZusammenfassen;
        private System.Windows.Forms.ToolStripMenuItem tsmiZuWarenlager;
    }
}
