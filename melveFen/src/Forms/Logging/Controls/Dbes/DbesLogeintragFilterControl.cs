/*
 * Shows a one-row filter bar whose message text, account and severity inputs are tied by an
 * ObjectBinder to a DbesLogeintragFilter, going through the private Nachricht, Konto and
 * Schweregrad properties. Attaching a filter via DataSource fills the account list from its
 * AlleKonten before the binder receives it. The refresh and delete buttons call Refresh and Reset
 * on the attached filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using melveFen.Classes.Rechteverwaltung;
using prireTec.BusinessLayer.Logging.Sync;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Logging.Controls.Dbes;

[ToolboxItem(false)]
internal class DbesLogeintragFilterControl : cylatroUserControl
{
    /// <summary>
    /// Holds the attached filter, which DataSource reads back, and the mappings set up in
    /// InitializeBindings; it is created with errorProvider1.
    /// </summary>
    private readonly ObjectBinder<DbesLogeintragFilterControl, DbesLogeintragFilter> _binder;

    public DbesLogeintragFilterControl()
    {
        InitializeComponent();

        // The severity list must be in place before the binder exists, because the Schweregrad
        // setter searches this list.
        cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();
        _binder = new ObjectBinder<DbesLogeintragFilterControl, DbesLogeintragFilter>(this, errorProvider1);
        InitializeBindings();
    }

    protected bool CheckRecht(BenutzerRecht recht)
    {
        // In the designer every right counts as granted, so the control renders without the rights
        // service.
        return DesignMode || Rechte.Instance.CheckRecht(recht);
    }

    private void CheckRechte()
    {
    }


    /// <summary>
    /// Nachricht is edited through stbText, Konto through cmbKonten and Schweregrad through
    /// cmbSchweregrad.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
        _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
        _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);

        // Refresh is skipped while no filter is attached.
        btnRefresh.Click += (_, _) => DataSource?.Refresh();
    }

    private void btnDeleteFilters_Click(object sender, EventArgs e)
    {
        // Reset is skipped while no filter is attached, like the refresh button.
        DataSource?.Reset();
        CheckRechte();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DbesLogeintragFilter DataSource
    {
        get => _binder.DataSource;
        // The account list is assigned only while it is still null, so every later filter reuses
        // the first non-null filter's AlleKonten; attaching null first leaves it null and the next
        // filter fills it.
        set
        {
            // assign this first so blank filters aren't set to 'All'
            if (cmbKonten.DataSource == null)
            {
                cmbKonten.DataSource = value?.AlleKonten;
            }

            // Binding after the list is filled lets the bound Konto find its item instead of
            // resolving to None.
            _binder.DataSource = value;

            if (value != null)
            {
                CheckRechte();
            }
        }
    }

    private string Nachricht
    {
        get => stbText.Text;
        set => stbText.Text = value;
    }

    private FilterKonto Konto
    {
        // With nothing selected, FilterKonto.None stands in so the filter never receives null.
        get => (FilterKonto?)cmbKonten.SelectedItem ?? FilterKonto.None;
        set => cmbKonten.SelectedItem = value;
    }

    private LogeintragSchweregrad Schweregrad
    {
        // No selection reads as Info; a value missing from the list falls back to the first entry,
        // and stays unselected if the list is empty.
        get => cmbSchweregrad.SelectedItem != null
            ? (LogeintragSchweregrad)((EnumValue)cmbSchweregrad.SelectedItem).Value
            : LogeintragSchweregrad.Info;
        set =>
            cmbSchweregrad.SelectedItem = ((IList<EnumValue>)cmbSchweregrad.DataSource).FirstOrDefault(item =>
                item.Value == (int)value) ?? ((IList<EnumValue>)cmbSchweregrad.DataSource).FirstOrDefault();
    }

    #region Designer

    private System.ComponentModel.IContainer components;
    private ErrorProvider errorProvider1;
    private TableLayoutPanel tableLayoutPanel1;
    private SearchTextBox stbText;
    private Button btnDeleteFilters;
    private ComboBox cmbKonten;
    private ComboBox cmbSchweregrad;
    private Button btnRefresh;

    /// <summary>
    /// Only the designer container, which owns errorProvider1, is disposed here; the child controls
    /// are released by base.Dispose.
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
    /// Places all inputs in row 0 of a ten-column table: text box in column 0, the two lists in 1
    /// and 2, refresh in 6 and reset in 7, while column 8 takes the leftover width with its 100
    /// percent style.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        errorProvider1 = new ErrorProvider(components);
        btnDeleteFilters = new Button();
        stbText = new SearchTextBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        cmbKonten = new ComboBox();
        cmbSchweregrad = new ComboBox();
        btnRefresh = new Button();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // btnDeleteFilters
        // 
        btnDeleteFilters.AutoSize = true;
        btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnDeleteFilters.BackColor = SystemColors.Control;
        btnDeleteFilters.Dock = DockStyle.Fill;
        btnDeleteFilters.Image = Properties.Resources.Abort;
        btnDeleteFilters.Location = new System.Drawing.Point(1052, 4);
        btnDeleteFilters.Margin = new Padding(4, 4, 4, 4);
        btnDeleteFilters.Name = "btnDeleteFilters";
        btnDeleteFilters.Size = new System.Drawing.Size(22, 24);
        btnDeleteFilters.TabIndex = 4;
        btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnDeleteFilters.UseVisualStyleBackColor = true;
        btnDeleteFilters.Click += btnDeleteFilters_Click;
        // 
        // stbText
        // 
        stbText.CueText = "Meldungstext";
        stbText.Dock = DockStyle.Fill;
        stbText.Location = new System.Drawing.Point(4, 4);
        stbText.Margin = new Padding(4, 4, 4, 4);
        stbText.Name = "stbText";
        stbText.Size = new System.Drawing.Size(332, 22);
        stbText.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 10;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(stbText, 0, 0);
        tableLayoutPanel1.Controls.Add(btnDeleteFilters, 7, 0);
        tableLayoutPanel1.Controls.Add(cmbKonten, 1, 0);
        tableLayoutPanel1.Controls.Add(cmbSchweregrad, 2, 0);
        tableLayoutPanel1.Controls.Add(btnRefresh, 6, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new System.Drawing.Size(1505, 102);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // cmbKonten
        // 
        cmbKonten.Dock = DockStyle.Fill;
        cmbKonten.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbKonten.FormattingEnabled = true;
        cmbKonten.Location = new System.Drawing.Point(344, 4);
        cmbKonten.Margin = new Padding(4, 4, 4, 4);
        cmbKonten.Name = "cmbKonten";
        cmbKonten.Size = new System.Drawing.Size(332, 24);
        cmbKonten.TabIndex = 8;
        // 
        // cmbSchweregrad
        // 
        cmbSchweregrad.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSchweregrad.DropDownWidth = 250;
        cmbSchweregrad.FormattingEnabled = true;
        cmbSchweregrad.Location = new System.Drawing.Point(684, 4);
        cmbSchweregrad.Margin = new Padding(4, 4, 4, 4);
        cmbSchweregrad.Name = "cmbSchweregrad";
        cmbSchweregrad.Size = new System.Drawing.Size(332, 24);
        cmbSchweregrad.TabIndex = 9;
        // 
        // btnRefresh
        // 
        btnRefresh.AutoSize = true;
        btnRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnRefresh.Dock = DockStyle.Fill;
        btnRefresh.Image = Properties.Resources.refresh;
        btnRefresh.Location = new System.Drawing.Point(1023, 3);
        btnRefresh.Name = "btnRefresh";
        btnRefresh.Size = new System.Drawing.Size(22, 26);
        btnRefresh.TabIndex = 10;
        btnRefresh.UseVisualStyleBackColor = true;
        // 
        // DbesLogeintragFilterControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Margin = new Padding(4, 4, 4, 4);
        Name = "DbesLogeintragFilterControl";
        Size = new System.Drawing.Size(1505, 102);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
