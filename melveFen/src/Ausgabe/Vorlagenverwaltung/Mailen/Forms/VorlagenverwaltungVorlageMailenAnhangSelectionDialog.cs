/*
 * Dialog that lets the user pick one mail attachment from one of three sources, each chosen by a
 * radio button: a local file, an entry of the first array, or an entry of the second array. The
 * constructor fills the two drop-down lists from the arrays it is given, sets up OK and Cancel
 * footer buttons, and passes each radio button to a binder together with its label and input.
 * After the dialog closes, the caller reads SelectedAttachment, which builds or returns the
 * attachment for the checked option, or null.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagen;
using talteNor.Binding;
using privaNix.Dialog;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;

internal sealed class VorlagenverwaltungVorlageMailenAnhangSelectionDialog : BaseForm
{
    private readonly RadioButtonBinder m_ausgabeprozess;
    private readonly RadioButtonBinder m_bestehenderDatei;
    private readonly RadioButtonBinder m_lokalerDatei;

    private IContainer components;
    private privaNix.cylatroDialogHeader ctrlHeader;
    private privaNix.cylatroDialogFooter ctrlFooter;
    private TableLayoutPanel tlpMain;
    private TableLayoutPanel tlpDetails;
    private Label lblElement;
    private RadioButton rbAusgabe;
    private RadioButton rbDatei;
    private Label lblTempDateiname;
    private privaNix.SelectFileControl ctrlDateiname;
    private ComboBox cmbKindElement;
    private RadioButton rbBinaer;
    private Label lblBinaer;
    private ComboBox cmbBinaer;

    public VorlagenverwaltungVorlageMailenAnhangSelectionDialog(
        VorlagenverwaltungVorlageAnhang[] alleAnhänge,
        VorlagenverwaltungVorlageAnhang[] alleAnhaengeBinaer)
    {
        InitializeComponent();

        InitializeFooterButtons();

        // An empty array leaves the list without a data source, so its SelectedItem stays null; a
        // null array makes Any() throw.
        cmbKindElement.DataSource = alleAnhänge.Any() ? alleAnhänge.ToList() : null;
        cmbKindElement.DisplayMember = nameof(VorlagenverwaltungVorlageAnhang.Name);
        cmbKindElement.DropDownStyle = ComboBoxStyle.DropDownList;

        cmbBinaer.DataSource = alleAnhaengeBinaer.Any() ? alleAnhaengeBinaer.ToList() : null;
        cmbBinaer.DisplayMember = nameof(VorlagenverwaltungVorlageAnhang.Name);
        cmbBinaer.DropDownStyle = ComboBoxStyle.DropDownList;

        m_lokalerDatei = new RadioButtonBinder(rbDatei);
        m_lokalerDatei.Bind(new Control[] { lblTempDateiname, ctrlDateiname });
        m_ausgabeprozess = new RadioButtonBinder(rbAusgabe);
        m_ausgabeprozess.Bind(new Control[] { lblElement, cmbKindElement });
        m_bestehenderDatei = new RadioButtonBinder(rbBinaer);
        m_bestehenderDatei.Bind(new Control[] { lblBinaer, cmbBinaer });

        ctrlFooter.AssignToForm(this);
    }

    public VorlagenverwaltungVorlageAnhang SelectedAttachment
    {
        get
        {
            if (rbDatei.Checked)
            {
                // If the path is empty or the file no longer exists, File.Exists is false and the
                // property returns null instead of an attachment.
                return File.Exists(ctrlDateiname.FileName)
                    ? new VorlagenverwaltungVorlageAnhang(new VorlageAnhangFromFile(new FileInfo(ctrlDateiname.FileName)))
                    : null;
            }

            if (rbAusgabe.Checked)
            {
                // With no data source, SelectedItem is null and the cast passes null through.
                return (VorlagenverwaltungVorlageAnhang)cmbKindElement.SelectedItem;
            }

            if (rbBinaer.Checked)
            {
                return (VorlagenverwaltungVorlageAnhang)cmbBinaer.SelectedItem;
            }

            // Reached only when none of the three radio buttons is checked.
            return null;
        }
    }

    #region Utils
    private void InitializeFooterButtons()
    {
        ctrlFooter.Buttons.Clear();

        ctrlFooter.Buttons.Add(
            new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.Ok });
        ctrlFooter.Buttons.Add(
            new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.Cancel });
    }
    #endregion

    #region Initialize Components
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so it stays null and this branch does not
        // run.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlageMailenAnhangSelectionDialog));
        ctrlHeader = new privaNix.cylatroDialogHeader();
        ctrlFooter = new privaNix.cylatroDialogFooter();
        tlpMain = new TableLayoutPanel();
        tlpDetails = new TableLayoutPanel();
        lblElement = new Label();
        rbAusgabe = new RadioButton();
        rbDatei = new RadioButton();
        lblTempDateiname = new Label();
        ctrlDateiname = new privaNix.SelectFileControl();
        cmbKindElement = new ComboBox();
        rbBinaer = new RadioButton();
        lblBinaer = new Label();
        cmbBinaer = new ComboBox();
        tlpMain.SuspendLayout();
        tlpDetails.SuspendLayout();
        SuspendLayout();
        // 
        // ctrlHeader
        // 
        ctrlHeader.Description = "Bitte wählen Sie einen Anhang aus.";
        ctrlHeader.Dock = DockStyle.Top;
        ctrlHeader.HelpText = "Dokumentation";
        ctrlHeader.HelpUrl = null;
        ctrlHeader.Location = new System.Drawing.Point(0, 0);
        ctrlHeader.Margin = new Padding(0);
        ctrlHeader.Name = "ctrlHeader";
        ctrlHeader.Size = new System.Drawing.Size(483, 50);
        ctrlHeader.TabIndex = 0;
        ctrlHeader.Text = "Anhang auswählen";
        // 
        // ctrlFooter
        // 
        ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
        ctrlFooter.Dock = DockStyle.Bottom;
        ctrlFooter.Location = new System.Drawing.Point(0, 221);
        ctrlFooter.Name = "ctrlFooter";
        ctrlFooter.Size = new System.Drawing.Size(483, 42);
        ctrlFooter.TabIndex = 1;
        ctrlFooter.Text = "cylatroDialogFooter1";
        // 
        // tlpMain
        // 
        tlpMain.ColumnCount = 1;
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tlpMain.Controls.Add(tlpDetails, 0, 0);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 50);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 1;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.Size = new System.Drawing.Size(483, 171);
        tlpMain.TabIndex = 2;
        // 
        // tlpDetails
        // 
        tlpDetails.AutoSize = true;
        tlpDetails.ColumnCount = 3;
        tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 17F));
        tlpDetails.ColumnStyles.Add(new ColumnStyle());
        tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpDetails.Controls.Add(lblElement, 1, 3);
        tlpDetails.Controls.Add(rbAusgabe, 0, 2);
        tlpDetails.Controls.Add(rbDatei, 0, 0);
        tlpDetails.Controls.Add(lblTempDateiname, 1, 1);
        tlpDetails.Controls.Add(ctrlDateiname, 2, 1);
        tlpDetails.Controls.Add(cmbKindElement, 2, 3);
        tlpDetails.Controls.Add(rbBinaer, 0, 4);
        tlpDetails.Controls.Add(lblBinaer, 1, 5);
        tlpDetails.Controls.Add(cmbBinaer, 2, 5);
        tlpDetails.Dock = DockStyle.Fill;
        tlpDetails.Location = new System.Drawing.Point(3, 3);
        tlpDetails.Name = "tlpDetails";
        tlpDetails.RowCount = 7;
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle());
        tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpDetails.Size = new System.Drawing.Size(477, 165);
        tlpDetails.TabIndex = 2;
        // 
        // lblElement
        // 
        lblElement.AutoSize = true;
        lblElement.Dock = DockStyle.Fill;
        lblElement.Location = new System.Drawing.Point(20, 76);
        lblElement.Name = "lblElement";
        lblElement.Size = new System.Drawing.Size(61, 27);
        lblElement.TabIndex = 5;
        lblElement.Text = "Element:";
        lblElement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // rbAusgabe
        // 
        rbAusgabe.AutoSize = true;
        tlpDetails.SetColumnSpan(rbAusgabe, 3);
        rbAusgabe.Dock = DockStyle.Fill;
        rbAusgabe.Location = new System.Drawing.Point(3, 56);
        rbAusgabe.Name = "rbAusgabe";
        rbAusgabe.Size = new System.Drawing.Size(471, 17);
        rbAusgabe.TabIndex = 4;
        rbAusgabe.Text = "Anhang aus Ausgabeprozess";
        rbAusgabe.UseVisualStyleBackColor = true;
        // 
        // rbDatei
        // 
        rbDatei.AutoSize = true;
        rbDatei.Checked = true;
        tlpDetails.SetColumnSpan(rbDatei, 3);
        rbDatei.Dock = DockStyle.Fill;
        rbDatei.Location = new System.Drawing.Point(3, 3);
        rbDatei.Name = "rbDatei";
        rbDatei.Size = new System.Drawing.Size(471, 17);
        rbDatei.TabIndex = 0;
        rbDatei.TabStop = true;
        rbDatei.Text = "Anhang aus lokaler Datei";
        rbDatei.UseVisualStyleBackColor = true;
        // 
        // lblTempDateiname
        // 
        lblTempDateiname.AutoSize = true;
        lblTempDateiname.Dock = DockStyle.Fill;
        lblTempDateiname.Location = new System.Drawing.Point(20, 23);
        lblTempDateiname.Name = "lblTempDateiname";
        lblTempDateiname.Size = new System.Drawing.Size(61, 30);
        lblTempDateiname.TabIndex = 1;
        lblTempDateiname.Text = "Dateiname:";
        lblTempDateiname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ctrlDateiname
        // 
        ctrlDateiname.AddExtension = true;
        ctrlDateiname.AutoSize = true;
        ctrlDateiname.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ctrlDateiname.CheckFileExists = true;
        ctrlDateiname.CheckPathExists = true;
        ctrlDateiname.DefaultExt = string.Empty;
        ctrlDateiname.DereferenceLinks = true;
        ctrlDateiname.Dock = DockStyle.Fill;
        ctrlDateiname.FileName = string.Empty;
        ctrlDateiname.Filter = string.Empty;
        ctrlDateiname.FilterIndex = 1;
        ctrlDateiname.InitialDirectory = @"C:\Users\demo\Desktop";
        ctrlDateiname.Location = new System.Drawing.Point(87, 26);
        ctrlDateiname.Name = "ctrlDateiname";
        ctrlDateiname.ReadOnlyChecked = false;
        ctrlDateiname.RestoreDirectory = false;
        ctrlDateiname.ShowReadOnly = false;
        ctrlDateiname.Size = new System.Drawing.Size(387, 24);
        ctrlDateiname.SupportMultiDottedExtensions = false;
        ctrlDateiname.TabIndex = 7;
        ctrlDateiname.Title = string.Empty;
        ctrlDateiname.ValidateNames = true;
        // 
        // cmbKindElement
        // 
        cmbKindElement.Dock = DockStyle.Fill;
        cmbKindElement.FormattingEnabled = true;
        cmbKindElement.Location = new System.Drawing.Point(87, 79);
        cmbKindElement.Name = "cmbKindElement";
        cmbKindElement.Size = new System.Drawing.Size(387, 21);
        cmbKindElement.TabIndex = 8;
        // 
        // rbBinaer
        // 
        rbBinaer.AutoSize = true;
        tlpDetails.SetColumnSpan(rbBinaer, 3);
        rbBinaer.Dock = DockStyle.Fill;
        rbBinaer.Location = new System.Drawing.Point(3, 106);
        rbBinaer.Name = "rbBinaer";
        rbBinaer.Size = new System.Drawing.Size(471, 17);
        rbBinaer.TabIndex = 9;
        rbBinaer.Text = "Anhang aus bestehender Datei";
        rbBinaer.UseVisualStyleBackColor = true;
        // 
        // lblBinaer
        // 
        lblBinaer.AutoSize = true;
        lblBinaer.Dock = DockStyle.Fill;
        lblBinaer.Location = new System.Drawing.Point(20, 126);
        lblBinaer.Name = "lblBinaer";
        lblBinaer.Size = new System.Drawing.Size(61, 27);
        lblBinaer.TabIndex = 10;
        lblBinaer.Text = "Datei";
        lblBinaer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cmbBinaer
        // 
        cmbBinaer.Dock = DockStyle.Fill;
        cmbBinaer.FormattingEnabled = true;
        cmbBinaer.Location = new System.Drawing.Point(87, 129);
        cmbBinaer.Name = "cmbBinaer";
        cmbBinaer.Size = new System.Drawing.Size(387, 21);
        cmbBinaer.TabIndex = 11;
        // 
        // VorlagenverwaltungVorlageMailenAnhangSelectionDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(483, 263);
        Controls.Add(tlpMain);
        Controls.Add(ctrlFooter);
        Controls.Add(ctrlHeader);
        Name = "VorlagenverwaltungVorlageMailenAnhangSelectionDialog";
        Text = "Anhang auswählen";
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        tlpDetails.ResumeLayout(false);
        tlpDetails.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
