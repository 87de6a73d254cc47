/*
 * A filter bar for VCS self-invoice log entries: a message search box, an account list, a severity
 * list and a button that clears the filter. An ObjectBinder links each property of a
 * VCSSelfInvoiceLogeintragFilter to a private property below that reads or writes the matching
 * control. The constructor fills the severity list, creates the binder and registers the bindings,
 * in that order. The DataSource setter hands a filter to the binder and fills the account list,
 * and the clear button resets that filter in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Properties;

// ReSharper disable once CheckNamespace

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

/// <summary>
/// Filter for VCSSelfInvoiceLogeintragItem instances.
/// </summary>
[ToolboxItem(false)]
internal class VCSSelfInvoiceLogeintragFilterControl : cylatroUserControl
{
    /// <summary>
    /// Holds the filter being edited; the DataSource getter and setter pass straight through to it,
    /// and errorProvider1 shows binding errors next to the anchor controls.
    /// </summary>
    private readonly ObjectBinder<VCSSelfInvoiceLogeintragFilterControl, VCSSelfInvoiceLogeintragFilter> _binder;

    public VCSSelfInvoiceLogeintragFilterControl()
    {
        InitializeComponent();

        // The severity list must be in place before the binder exists, because the Schweregrad
        // setter looks up items in this data source.
        cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();
        _binder = new ObjectBinder<VCSSelfInvoiceLogeintragFilterControl, VCSSelfInvoiceLogeintragFilter>(this, errorProvider1);
        InitializeBindings();
    }

    /// <summary>
    /// The right is checked only outside design mode, so the designer can show the control without
    /// touching Rechte.Instance.
    /// </summary>
    protected bool CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht recht) =>
        DesignMode || Rechte.Instance.CheckRecht(recht);

    private void CheckRechte()
    {
    }

    private void InitializeBindings()
    {
        // Each binding links a filter property to the private property of the same name below,
        // with the given control as the error anchor.
        _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
        _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
        _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);
    }

    private void btnDeleteFilters_Click(object? sender, EventArgs e)
    {
        // Reset changes the filter object in place, so the bindings carry the cleared values back
        // into the controls.
        DataSource?.Reset();
        CheckRechte();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VCSSelfInvoiceLogeintragFilter DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The account list is taken only from the first filter assigned; later filters leave
            // the existing list in the combo box.
            cmbKonten.DataSource ??= value?.AlleKonten;
            // The account list is filled before the binder gets the filter, so selecting the
            // filter's account can find it among the combo box items.
            _binder.DataSource = value;
            // A null filter clears the binder but skips the rights check.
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
        // With nothing selected the filter gets FilterKonto.None rather than null.
        get => ((FilterKonto?) cmbKonten.SelectedItem) ?? FilterKonto.None;
        set => cmbKonten.SelectedItem = value;
    }

    private LogeintragSchweregrad Schweregrad
    {
        // An empty selection counts as Verbose, so the filter then matches every severity.
        get => cmbSchweregrad.SelectedItem != null
            ? (LogeintragSchweregrad) ((EnumValue) cmbSchweregrad.SelectedItem).Value
            : LogeintragSchweregrad.Verbose;

        // An enum value that has no entry in the list falls back to the first entry, or to null
        // when the list is empty.
        set => cmbSchweregrad.SelectedItem = ((IList<EnumValue>) cmbSchweregrad.DataSource)
            .FirstOrDefault(item => item.Value == (int) value)
            ?? ((IList<EnumValue>) cmbSchweregrad.DataSource).FirstOrDefault();
    }

    /// <summary>
    /// Releases the designer's component container, which owns errorProvider1, before the base
    /// class disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    private IContainer components;
    private ErrorProvider errorProvider1;
    private TableLayoutPanel tableLayoutPanel1;
    private SearchTextBox stbText;
    private Button btnDeleteFilters;
    private ComboBox cmbKonten;
    private ComboBox cmbSchweregrad;

    /// <summary>
    /// The table has nine columns: the text box sits in column 0, accounts in 1, severity in 2 and
    /// the clear button in 6, while column 7 takes all remaining width.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        errorProvider1 = new ErrorProvider(components);
        btnDeleteFilters = new Button();
        stbText = new SearchTextBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        cmbKonten = new ComboBox();
        cmbSchweregrad = new ComboBox();
        ((ISupportInitialize) errorProvider1).BeginInit();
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
        btnDeleteFilters.Image         = Properties.Resources.Abort;
        btnDeleteFilters.Location      = new Point(771, 3);
        btnDeleteFilters.Name          = "btnDeleteFilters";
        btnDeleteFilters.Size          = new Size(22, 22);
        btnDeleteFilters.TabIndex      = 4;
        btnDeleteFilters.TextAlign     = ContentAlignment.MiddleRight;
        btnDeleteFilters.UseVisualStyleBackColor = true;
        btnDeleteFilters.Click += btnDeleteFilters_Click;
        // 
        // stbText
        // 
        stbText.CueText = "Meldungstext";
        stbText.Dock                   = DockStyle.Fill;
        stbText.Location               = new Point(3, 3);
        stbText.Name                   = "stbText";
        stbText.Size                   = new Size(250, 20);
        stbText.TabIndex               = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize          = true;
        tableLayoutPanel1.ColumnCount       = 9;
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
        tableLayoutPanel1.Controls.Add(btnDeleteFilters, 6, 0);
        tableLayoutPanel1.Controls.Add(cmbKonten, 1, 0);
        tableLayoutPanel1.Controls.Add(cmbSchweregrad, 2, 0);
        tableLayoutPanel1.Dock              = DockStyle.Fill;
        tableLayoutPanel1.Location          = new Point(0, 0);
        tableLayoutPanel1.Name              = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount          = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size              = new Size(1129, 83);
        tableLayoutPanel1.TabIndex          = 0;
        // 
        // cmbKonten
        // 
        cmbKonten.Dock                   = DockStyle.Fill;
        cmbKonten.DropDownStyle          = ComboBoxStyle.DropDownList;
        cmbKonten.FormattingEnabled      = true;
        cmbKonten.Location               = new Point(259, 3);
        cmbKonten.Name                   = "cmbKonten";
        cmbKonten.Size                   = new Size(250, 21);
        cmbKonten.TabIndex               = 8;
        // 
        // cmbSchweregrad
        // 
        cmbSchweregrad.DropDownStyle     = ComboBoxStyle.DropDownList;
        cmbSchweregrad.DropDownWidth     = 250;
        cmbSchweregrad.FormattingEnabled = true;
        cmbSchweregrad.Location          = new Point(515, 3);
        cmbSchweregrad.Name              = "cmbSchweregrad";
        cmbSchweregrad.Size              = new Size(250, 21);
        cmbSchweregrad.TabIndex          = 9;
        // 
        // VCSSelfInvoiceLogeintragFilterControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode       = AutoScaleMode.Font;
        AutoSize            = true;
        Controls.Add(tableLayoutPanel1);
        Name                = "VCSSelfInvoiceLogeintragFilterControl";
        Size                = new Size(1129, 83);
        ((ISupportInitialize) errorProvider1).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
