/*
 * Shows SCX log entries in a list view with a filter control above it and two read-only detail
 * boxes below that follow the current selection. Assigning DataSource binds the filter and builds
 * the async manager that fills the list and status label. Selecting an entry copies its message
 * and extended message into the boxes, and extended JSON content is re-indented when it parses.
 * The export split button writes either the marked rows or the whole session through one CSV
 * writer. Dispose releases the manager along with the designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using privaNix;
using Newtonsoft.Json;

namespace melveFen.Forms.Logging.Controls.Scx;

/// <summary>
/// Control to display <see cref="ScxLogeintragItem"/>s of SCX-logging.
/// </summary>
[ToolboxItem(false)]
public class ScxLogeintragControl : cylatroUserControl
{
    /// <summary>
    /// Set only through DataSource; the full-session export reads every entry of the current
    /// session from it.
    /// </summary>
    private ScxLogeintragDataSource _dataSource;
    /// <summary>
    /// Binds the list view to the source and reports into lblStatus; it is replaced on every
    /// DataSource assignment and released in Dispose.
    /// </summary>
    private ListViewAsyncDataManager<ScxLogeintragItem> _einträgeManager;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private ScxLogeintragFilterControl ctrlFilter;
    private CYLATRO.Common.Forms.ListView.DataListView lvEinträge;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label lblMeldung;
    private System.Windows.Forms.Label lblJson;
    private System.Windows.Forms.TextBox tbMessage;
    private System.Windows.Forms.TextBox tbJson;
    private System.Windows.Forms.SplitContainer spcMain;
    private System.Windows.Forms.TableLayoutPanel tlpListView;
    private System.Windows.Forms.SplitContainer spcDetails;
    private System.Windows.Forms.TableLayoutPanel tlpMeldung;
    private System.Windows.Forms.TableLayoutPanel tlpJson;
    private System.Windows.Forms.FlowLayoutPanel flpButtons;
    private privaNix.SplitButton sbExport;
    private System.Windows.Forms.ContextMenuStrip cmExport;
    private System.Windows.Forms.ToolStripMenuItem tsmiSitzung;
    private System.Windows.Forms.ToolStripMenuItem tsmiSelektiert;

    public ScxLogeintragControl()
    {
        InitializeComponent();

        // Wired after InitializeComponent, because the list view only exists once that call has
        // run.
        lvEinträge.SelectionChanged += SelectedItemChanged;

        // Both export menu entries end in WriteCsv and differ only in which entries they pass.
        tsmiSitzung.Click += ExportKompletteSitzung;
        tsmiSelektiert.Click += ExportSelektiert;
    }

    private void ExportSelektiert(object sender, EventArgs e)
    {
        // The list view allows multi-select, so this can hold several rows; WriteCsv re-sorts them
        // by Id, so the click order does not matter.
        var selectedItems = lvEinträge.SelectedItems
            .Cast<ScxLogeintragItem>()
            .ToList();

        WriteCsv(selectedItems);
    }

    private void ExportKompletteSitzung(object sender, EventArgs e)
    {
        var alleEinträge = _dataSource.GetAllDataByLogsitzung();
        // A null session result cancels the export silently.
        if (alleEinträge is null) return;

        WriteCsv(alleEinträge.ToList());
    }

    private static void WriteCsv(List<ScxLogeintragItem> items)
    {
        // An empty selection or session produces no file and no dialog.
        if (!items.Any()) return;

        // Semicolon is the column separator; only Meldung and Json are wrapped in quotes, Inhalt
        // is written as its enum value.
        var csv = new StringBuilder(
            "Id;ShopId;Zeitpunkt;Schweregrad;Logtyp;Meldung;E.Meldung Typ; Erweiterte Meldung;" + Environment.NewLine);

        // Each row ends with a trailing semicolon, like the header. Quotes inside a quoted field
        // are doubled: a Meldung of say "hi" becomes "say ""hi""". A null Meldung or Json gives an
        // empty quoted field "".
        items
            .OrderBy(static item => item.Id)
            .Select(static log => $"{log.Id};{log.ShopId};{log.Zeitpunkt};{log.Schweregrad};{log.Typ};\"{log.Meldung?.Replace("\"", "\"\"")}\";{log.Inhalt};\"{log.Json?.Replace("\"", "\"\"")}\";")
            .ToList()
            .ForEach(item => csv.AppendLine(item));

        using OpenFileDialog sfd = new();
        // An OpenFileDialog is used for saving, so CheckFileExists is turned off to allow a new
        // file name.
        sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        sfd.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";
        sfd.FilterIndex = 1;
        sfd.CheckFileExists = false;

        // Cancelling the dialog discards the built CSV without writing anything.
        if (sfd.ShowDialog() == DialogResult.OK)
        {
            // Overwrites an existing file without asking.
            File.WriteAllText(sfd.FileName, csv.ToString(), Encoding.UTF8);
        }
    }

    private void SelectedItemChanged(object sender, EventArgs e)
    {
        // With no selection nothing is reset, so the boxes keep showing the last entry's text.
        if (lvEinträge.SelectedItem is ScxLogeintragItem item)
        {
            tbMessage.Text = item.Meldung;
            var pJson = item.Json;
            if (!string.IsNullOrWhiteSpace(pJson)
                && item.Inhalt == SyncErweiterterInhaltTyp.Json)
            {
                try
                {
                    // Only entries whose extended content is marked as JSON and not blank are
                    // reformatted; everything else is shown unchanged.
                    pJson = FormatJson(pJson);
                }
                catch (Exception)
                {
                    /* Es könnte kein Formatierung stattfinden.
                     * Für uns ist das aber OK und man sieht zu mindest einen String ohne Zeilenumbruch.
                     */
                }
            }
            // On a parse failure pJson still holds the raw text, so the box always shows something
            // for a selected entry.
            tbJson.Text = pJson;
        }
    }

    /// <summary>
    /// Round-trips through JsonConvert to re-indent; the value comes back reformatted, so it may
    /// not match the stored string character for character.
    /// </summary>
    private static string FormatJson(string json)
        => JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json), Formatting.Indented);

    /// <summary>
    /// Attached to tbJson.KeyDown in InitializeComponent.
    /// </summary>
    private void tbJson_KeyDown(object sender, KeyEventArgs e)
    {
        // Ctrl+A selects the whole extended message in the read-only box.
        if (e.Control && e.KeyCode == Keys.A)
            tbJson.SelectAll();
    }

    #region Design

    /// <summary>
    /// Hidden from designer serialization, so the source is only set at runtime and not written
    /// into designer code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal ScxLogeintragDataSource DataSource
    {
        get => _dataSource;

        set
        {
            _dataSource = value;

            // Disposes the previous manager before a new one is built, so the list view is not
            // driven by two managers; a using block on null is a no-op, so the first assignment
            // needs no check.
            using (_einträgeManager)
            {
            }

            // The filter and detail boxes are cleared before rebinding, so no text from an entry
            // of the old source stays visible after the switch.
            ctrlFilter.DataSource = null;
            tbMessage.Text = string.Empty;
            tbJson.Text = string.Empty;

            if (value is not null)
            {
                ctrlFilter.DataSource = value.Filter;
                // The filter is bound before the manager is built, so the manager starts on a
                // source whose filter is already connected to the UI.
                _einträgeManager = new(lvEinträge, value, lblStatus);
            }
            else
            {
                // With no source there is no manager, so the list is unbound here to avoid showing
                // stale entries.
                lvEinträge.DataSource = null;
            }
        }
    }

    #endregion

    /// <summary>
    /// The container disposes the split button and context menu that were created with it. The
    /// manager is not in the container, so it is disposed separately.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null))
            components.Dispose();
        if (disposing)
            _einträgeManager?.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with the filter row on top, a horizontal split with the list and status
    /// label over a vertical split of the message and extended message boxes, and the export row at
    /// the bottom. Only tbJson's KeyDown is wired here; the other handlers are attached in the
    /// constructor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlFilter = new melveFen.Forms.Logging.Controls.Scx.ScxLogeintragFilterControl();
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.tlpListView = new System.Windows.Forms.TableLayoutPanel();
            this.lvEinträge = new CYLATRO.Common.Forms.ListView.DataListView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.spcDetails = new System.Windows.Forms.SplitContainer();
            this.tlpMeldung = new System.Windows.Forms.TableLayoutPanel();
            this.lblMeldung = new System.Windows.Forms.Label();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.tlpJson = new System.Windows.Forms.TableLayoutPanel();
            this.lblJson = new System.Windows.Forms.Label();
            this.tbJson = new System.Windows.Forms.TextBox();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.sbExport = new privaNix.SplitButton(this.components);
            this.cmExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSitzung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelektiert = new System.Windows.Forms.ToolStripMenuItem();

            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.tlpListView.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.spcDetails)).BeginInit();
            this.spcDetails.Panel1.SuspendLayout();
            this.spcDetails.Panel2.SuspendLayout();
            this.spcDetails.SuspendLayout();
            this.tlpMeldung.SuspendLayout();
            this.tlpJson.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.cmExport.SuspendLayout();
            this.SuspendLayout();

            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.ctrlFilter, 0, 0);
            this.tlpMain.Controls.Add(this.spcMain, 0, 1);
            this.tlpMain.Controls.Add(this.flpButtons, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(1014, 490);
            this.tlpMain.TabIndex = 0;

            this.ctrlFilter.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.ctrlFilter, 2);
            this.ctrlFilter.Location = new System.Drawing.Point(4, 4);
            this.ctrlFilter.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlFilter.DataSource = null;
            this.ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilter.Name = "ctrlFilter";
            this.ctrlFilter.Size = new System.Drawing.Size(1006, 28);
            this.ctrlFilter.TabIndex = 0;

            this.tlpMain.SetColumnSpan(this.spcMain, 2);
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(2, 38);
            this.spcMain.Margin = new System.Windows.Forms.Padding(2);
            this.spcMain.Name = "spcMain";
            this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcMain.Panel1.Controls.Add(this.tlpListView);
            this.spcMain.Panel1MinSize = 100;
            this.spcMain.Panel2.Controls.Add(this.spcDetails);
            this.spcMain.Panel2MinSize = 100;
            this.spcMain.Size = new System.Drawing.Size(1010, 415);
            this.spcMain.SplitterDistance = 312;
            this.spcMain.SplitterWidth = 3;
            this.spcMain.TabIndex = 7;

            this.tlpListView.AutoSize = true;
            this.tlpListView.ColumnCount = 1;
            this.tlpListView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpListView.Controls.Add(this.lvEinträge, 0, 0);
            this.tlpListView.Controls.Add(this.lblStatus, 0, 1);
            this.tlpListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpListView.Location = new System.Drawing.Point(0, 0);
            this.tlpListView.Margin = new System.Windows.Forms.Padding(2);
            this.tlpListView.Name = "tlpListView";
            this.tlpListView.RowCount = 2;
            this.tlpListView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpListView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpListView.Size = new System.Drawing.Size(1010, 312);
            this.tlpListView.TabIndex = 0;

            this.lvEinträge.AllowRearrangingDragAndDrop = false;
            this.lvEinträge.AutoSelectAddedItem = true;
            this.lvEinträge.AutoSelectFirstItem = true;
            this.lvEinträge.AutoSelectNextItemAfterRemoval = true;
            this.lvEinträge.CheckBoxes = false;
            this.lvEinträge.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvEinträge.DataMember = string.Empty;
            this.lvEinträge.DataSource = null;
            this.lvEinträge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEinträge.EditCommand = null;
            this.lvEinträge.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvEinträge.Filter = null;
            this.lvEinträge.InfoText = null;
            this.lvEinträge.IsLoading = false;
            this.lvEinträge.Location = new System.Drawing.Point(4, 4);
            this.lvEinträge.Margin = new System.Windows.Forms.Padding(4);
            this.lvEinträge.MultiSelect = true;
            this.lvEinträge.Name = "lvEinträge";
            this.lvEinträge.RemoveCommand = null;
            this.lvEinträge.SelectedItem = null;
            this.lvEinträge.Size = new System.Drawing.Size(1002, 291);
            this.lvEinträge.TabIndex = 1;

            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(3, 299);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1004, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.spcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDetails.Location = new System.Drawing.Point(0, 0);
            this.spcDetails.Margin = new System.Windows.Forms.Padding(2);
            this.spcDetails.Name = "spcDetails";
            this.spcDetails.Panel1.Controls.Add(this.tlpMeldung);
            this.spcDetails.Panel1MinSize = 100;
            this.spcDetails.Panel2.Controls.Add(this.tlpJson);
            this.spcDetails.Panel2MinSize = 100;
            this.spcDetails.Size = new System.Drawing.Size(1010, 100);
            this.spcDetails.SplitterDistance = 487;
            this.spcDetails.SplitterWidth = 3;
            this.spcDetails.TabIndex = 0;

            this.tlpMeldung.AutoSize = true;
            this.tlpMeldung.ColumnCount = 1;
            this.tlpMeldung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMeldung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMeldung.Controls.Add(this.lblMeldung, 0, 0);
            this.tlpMeldung.Controls.Add(this.tbMessage, 0, 1);
            this.tlpMeldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMeldung.Location = new System.Drawing.Point(0, 0);
            this.tlpMeldung.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMeldung.Name = "tlpMeldung";
            this.tlpMeldung.RowCount = 2;
            this.tlpMeldung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMeldung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMeldung.Size = new System.Drawing.Size(487, 100);
            this.tlpMeldung.TabIndex = 0;

            this.lblMeldung.AutoSize = true;
            this.lblMeldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeldung.Location = new System.Drawing.Point(2, 0);
            this.lblMeldung.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMeldung.Name = "lblMeldung";
            this.lblMeldung.Size = new System.Drawing.Size(483, 13);
            this.lblMeldung.TabIndex = 3;
            this.lblMeldung.Text = "Meldung";
            this.lblMeldung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tbMessage.BackColor = System.Drawing.SystemColors.Window;
            this.tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMessage.Location = new System.Drawing.Point(2, 15);
            this.tbMessage.Margin = new System.Windows.Forms.Padding(2);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ReadOnly = true;
            this.tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbMessage.Size = new System.Drawing.Size(483, 83);
            this.tbMessage.TabIndex = 5;

            this.tlpJson.AutoSize = true;
            this.tlpJson.ColumnCount = 1;
            this.tlpJson.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJson.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpJson.Controls.Add(this.lblJson, 0, 0);
            this.tlpJson.Controls.Add(this.tbJson, 0, 1);
            this.tlpJson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpJson.Location = new System.Drawing.Point(0, 0);
            this.tlpJson.Margin = new System.Windows.Forms.Padding(2);
            this.tlpJson.Name = "tlpJson";
            this.tlpJson.RowCount = 2;
            this.tlpJson.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJson.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJson.Size = new System.Drawing.Size(520, 100);
            this.tlpJson.TabIndex = 0;

            this.lblJson.AutoSize = true;
            this.lblJson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJson.Location = new System.Drawing.Point(2, 0);
            this.lblJson.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblJson.Name = "lblJson";
            this.lblJson.Size = new System.Drawing.Size(516, 13);
            this.lblJson.TabIndex = 4;
            this.lblJson.Text = "Erweiterte Meldung";
            this.lblJson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tbJson.BackColor = System.Drawing.SystemColors.Window;
            this.tbJson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbJson.Location = new System.Drawing.Point(2, 15);
            this.tbJson.Margin = new System.Windows.Forms.Padding(2);
            this.tbJson.Multiline = true;
            this.tbJson.Name = "tbJson";
            this.tbJson.ReadOnly = true;
            this.tbJson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbJson.Size = new System.Drawing.Size(516, 83);
            this.tbJson.TabIndex = 6;

            this.tbJson.KeyDown += this.tbJson_KeyDown;

            this.flpButtons.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.flpButtons, 2);
            this.flpButtons.Controls.Add(this.sbExport);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.Location = new System.Drawing.Point(3, 458);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(1008, 29);
            this.flpButtons.TabIndex = 8;

            this.sbExport.AutoSize = true;
            this.sbExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbExport.Location = new System.Drawing.Point(3, 3);
            this.sbExport.Name = "sbExport";
            this.sbExport.Size = new System.Drawing.Size(75, 23);
            this.sbExport.SplitMenuStrip = this.cmExport;
            this.sbExport.TabIndex = 2;
            this.sbExport.Text = "Export";
            this.sbExport.ContextMenuStrip = this.cmExport;
            this.sbExport.UseVisualStyleBackColor = true;

            this.cmExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSitzung,
            this.tsmiSelektiert});
            this.cmExport.Name = "cmExport";
            this.cmExport.Size = new System.Drawing.Size(172, 48);

            this.tsmiSitzung.Name = "tsmiSitzung";
            this.tsmiSitzung.Size = new System.Drawing.Size(171, 22);
            this.tsmiSitzung.Text = "Komplette Sitzung";
            this.tsmiSelektiert.Name = "tsmiSelektiert";
            this.tsmiSelektiert.Size = new System.Drawing.Size(171, 22);
            this.tsmiSelektiert.Text = "Markierte Einträge";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "ScxLogeintragControl";
            this.Size = new System.Drawing.Size(1014, 490);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel1.PerformLayout();
            this.spcMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            this.tlpListView.ResumeLayout(false);
            this.tlpListView.PerformLayout();
            this.spcDetails.Panel1.ResumeLayout(false);
            this.spcDetails.Panel1.PerformLayout();
            this.spcDetails.Panel2.ResumeLayout(false);
            this.spcDetails.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcDetails)).EndInit();
            this.spcDetails.ResumeLayout(false);
            this.tlpMeldung.ResumeLayout(false);
            this.tlpMeldung.PerformLayout();
            this.tlpJson.ResumeLayout(false);
            this.tlpJson.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.cmExport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}
