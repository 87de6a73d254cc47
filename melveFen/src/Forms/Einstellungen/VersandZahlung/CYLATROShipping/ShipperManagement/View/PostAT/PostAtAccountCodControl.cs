/*
 * A Windows Forms user control that edits four cash-on-delivery bank fields (account owner, bank
 * name, IBAN, BIC) of a PostAtAccountCodViewModel. Each text box is wrapped by a private string
 * property, and those properties are linked to the view model through a SimpleViewModelBinder,
 * which also receives errorProvider1. The binder is created only outside design mode, and the
 * bindings are registered when DataSource is set, just before the view model is handed over.
 */
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.PostAT;

[System.ComponentModel.ToolboxItem(false)]
public class PostAtAccountCodControl : cylatroUserControl, ILocalizable
{
    private readonly SimpleViewModelBinder<PostAtAccountCodViewModel> _binder;

    #region UI ELEMENTS

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox gbCod;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label lblBankAccountOwner;
    private System.Windows.Forms.Label lblBankName;
    private System.Windows.Forms.Label lblIban;
    private System.Windows.Forms.Label lblBic;
    private System.Windows.Forms.TextBox tbBankAccountOwner;
    private System.Windows.Forms.TextBox tbBankName;
    private System.Windows.Forms.TextBox tbIban;
    private System.Windows.Forms.TextBox tbBic;
    private System.Windows.Forms.ErrorProvider errorProvider1;

    #endregion

    public PostAtAccountCodControl()
    {
        InitializeComponent();

        if (!DesignMode)
            _binder = new SimpleViewModelBinder<PostAtAccountCodViewModel>(this, errorProvider1);

        // Runs after InitializeComponent so the resource strings replace the German captions the
        // designer code assigns.
        InitializeLocalizations();
    }

    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public PostAtAccountCodViewModel DataSource
    {
        get => _binder!.DataSource!;
        set
        {
            // Bindings are registered before the value is assigned, so the binder already knows
            // all four fields when it receives the view model; assigning DataSource again
            // registers them again.
            InitializeBindings();
            _binder!.DataSource = value;
        }
    }

    /// <summary>
    /// These wrappers expose each TextBox.Text as a property, giving Bind an expression for the
    /// view side.
    /// </summary>
    private string BankName
    {
        get => tbBankName.Text;
        set => tbBankName.Text = value;
    }

    private string BankAccountOwner
    {
        get => tbBankAccountOwner.Text;
        set => tbBankAccountOwner.Text = value;
    }

    private string Iban
    {
        get => tbIban.Text;
        set => tbIban.Text = value;
    }

    private string Bic
    {
        get => tbBic.Text;
        set => tbBic.Text = value;
    }

    public void InitializeLocalizations()
    {
        gbCod.Text = CYLATROShippingResources.ShipperManagement_PostAtAccountCodControl_gbCod_Text;
        lblBankAccountOwner.Text = CYLATROShippingResources.ShipperManagement_PostAtAccountCodControl_lblBankAccountOwner_Text;
        lblBankName.Text = CYLATROShippingResources.ShipperManagement_PostAtAccountCodControl_lblBankName_Text;
        lblIban.Text = CYLATROShippingResources.ShipperManagement_PostAtAccountCodControl_lblIban_Text;
        lblBic.Text = CYLATROShippingResources.ShipperManagement_PostAtAccountCodControl_lblBic_Text;
    }
    
    /// <summary>
    /// Always returns true; this control adds no checks of its own.
    /// </summary>
    public bool ValidateVm() => true;

    private void InitializeBindings()
    {
        // Each call pairs a view model property, its view property and the text box it refers to.
        _binder!.Bind(() => DataSource!.BankName, () => BankName, tbBankName);
        _binder!.Bind(() => DataSource!.BankAccountOwner, () => BankAccountOwner, tbBankAccountOwner);
        _binder!.Bind(() => DataSource!.Iban, () => Iban, tbIban);
        _binder!.Bind(() => DataSource!.Bic, () => Bic, tbBic);
    }

    protected override void Dispose(bool disposing)
    {
        // components owns errorProvider1, so disposing it also disposes the error provider.
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a fixed 120-pixel label column beside a stretching text box column, four
    /// auto-sized rows and a percentage row that takes the remaining height.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            gbCod = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            lblBankAccountOwner = new Label();
            lblBankName = new Label();
            lblIban = new Label();
            lblBic = new Label();
            tbBankAccountOwner = new TextBox();
            tbBankName = new TextBox();
            tbIban = new TextBox();
            tbBic = new TextBox();
            errorProvider1 = new ErrorProvider(components);
            gbCod.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // gbCod
            // 
            gbCod.AutoSize = true;
            gbCod.Controls.Add(tableLayoutPanel3);
            gbCod.Dock = DockStyle.Fill;
            gbCod.Location = new System.Drawing.Point(0, 0);
            gbCod.Name = "gbCod";
            gbCod.Size = new System.Drawing.Size(364, 151);
            gbCod.TabIndex = 5;
            gbCod.TabStop = false;
            gbCod.Text = "Nachnahme";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(lblBankAccountOwner, 0, 0);
            tableLayoutPanel3.Controls.Add(lblBankName, 0, 1);
            tableLayoutPanel3.Controls.Add(lblIban, 0, 2);
            tableLayoutPanel3.Controls.Add(lblBic, 0, 3);
            tableLayoutPanel3.Controls.Add(tbBankAccountOwner, 1, 0);
            tableLayoutPanel3.Controls.Add(tbBankName, 1, 1);
            tableLayoutPanel3.Controls.Add(tbIban, 1, 2);
            tableLayoutPanel3.Controls.Add(tbBic, 1, 3);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new System.Drawing.Size(358, 132);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // lblBankAccountOwner
            // 
            lblBankAccountOwner.AutoSize = true;
            lblBankAccountOwner.Dock = DockStyle.Fill;
            lblBankAccountOwner.Location = new System.Drawing.Point(3, 0);
            lblBankAccountOwner.Name = "lblBankAccountOwner";
            lblBankAccountOwner.Size = new System.Drawing.Size(114, 26);
            lblBankAccountOwner.TabIndex = 1;
            lblBankAccountOwner.Text = "Kontoinhaber:";
            lblBankAccountOwner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBankName
            // 
            lblBankName.AutoSize = true;
            lblBankName.Dock = DockStyle.Fill;
            lblBankName.Location = new System.Drawing.Point(3, 26);
            lblBankName.Name = "lblBankName";
            lblBankName.Size = new System.Drawing.Size(114, 26);
            lblBankName.TabIndex = 2;
            lblBankName.Text = "Bankname:";
            lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIban
            // 
            lblIban.AutoSize = true;
            lblIban.Dock = DockStyle.Fill;
            lblIban.Location = new System.Drawing.Point(3, 52);
            lblIban.Name = "lblIban";
            lblIban.Size = new System.Drawing.Size(114, 26);
            lblIban.TabIndex = 3;
            lblIban.Text = "IBAN:";
            lblIban.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBic
            // 
            lblBic.AutoSize = true;
            lblBic.Dock = DockStyle.Fill;
            lblBic.Location = new System.Drawing.Point(3, 78);
            lblBic.Name = "lblBic";
            lblBic.Size = new System.Drawing.Size(114, 26);
            lblBic.TabIndex = 4;
            lblBic.Text = "BIC:";
            lblBic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBankAccountOwner
            // 
            tbBankAccountOwner.Dock = DockStyle.Fill;
            tbBankAccountOwner.Location = new System.Drawing.Point(123, 3);
            tbBankAccountOwner.Name = "tbBankAccountOwner";
            tbBankAccountOwner.Size = new System.Drawing.Size(232, 20);
            tbBankAccountOwner.TabIndex = 6;
            // 
            // tbBankName
            // 
            tbBankName.Dock = DockStyle.Fill;
            tbBankName.Location = new System.Drawing.Point(123, 29);
            tbBankName.Name = "tbBankName";
            tbBankName.Size = new System.Drawing.Size(232, 20);
            tbBankName.TabIndex = 7;
            // 
            // tbIban
            // 
            tbIban.Dock = DockStyle.Fill;
            tbIban.Location = new System.Drawing.Point(123, 55);
            tbIban.Name = "tbIban";
            tbIban.Size = new System.Drawing.Size(232, 20);
            tbIban.TabIndex = 8;
            // 
            // tbBic
            // 
            tbBic.Dock = DockStyle.Fill;
            tbBic.Location = new System.Drawing.Point(123, 81);
            tbBic.Name = "tbBic";
            tbBic.Size = new System.Drawing.Size(232, 20);
            tbBic.TabIndex = 9;
            // 
            // PostAtAccountCodControl
            // 
            errorProvider1.ContainerControl = this;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbCod);
            Name = "PostAtAccountCodControl";
            Size = new System.Drawing.Size(364, 151);
            gbCod.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();

    }
}
