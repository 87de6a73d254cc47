using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate;

internal class EbayShopKategorieDialog : talteNor.cylatroForm.cylatroForm
{
    private System.ComponentModel.IContainer components;

    private readonly talteNor.Actions.SimpleAction _okClicked = new talteNor.Actions.SimpleAction();

    private readonly talteNor.Actions.SimpleAction _cancelClicked = new talteNor.Actions.SimpleAction();

    private cylatroDialogFooter cylatroDialogFooter;

    private cylatroDialogHeader cylatroDialogHeader;

    private melveFen.Forms.Ebay.Modules.EbayShopKategorieControl ebayShopKategorieControl;


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal TreeView TvShopCategory1
    {
        get => ebayShopKategorieControl.TvShopCategory1;
        set => ebayShopKategorieControl.TvShopCategory1 = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal Label LbShopCategory1
    {
        get => ebayShopKategorieControl.LbShopCategory1;
        set => ebayShopKategorieControl.LbShopCategory1 = value;
    }

    public talteNor.Actions.ISimpleAction OkClicked => _okClicked;
    public talteNor.Actions.ISimpleAction CancelClicked => _cancelClicked;

    internal EbayShopKategorieDialog()
    {
        InitializeComponent();
        InitializeFooterButtons();
        InitializeButtons();
        InitializeBinds();
    }

    
    private void InitializeButtons()
    { 
        cylatroDialogFooter.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
        cylatroDialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
    }

    private void InitializeBinds()
    {
        _okClicked.Bind(cylatroDialogFooter.getButton(cylatroFooterType.Ok));
        _cancelClicked.Bind(cylatroDialogFooter.getButton(cylatroFooterType.Cancel));
    }

    private void InitializeFooterButtons()
    {
        cylatroDialogFooter.Buttons.Clear();

        cylatroDialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        cylatroDialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EbayShopKategorieDialog));
        this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
        this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
        this.ebayShopKategorieControl = new melveFen.Forms.Ebay.Modules.EbayShopKategorieControl();
        this.SuspendLayout();
        // 
        // cylatroDialogFooter
        // 
        this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
        this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 570);
        this.cylatroDialogFooter.Name = "cylatroDialogFooter";
        this.cylatroDialogFooter.Size = new System.Drawing.Size(420, 66);
        this.cylatroDialogFooter.TabIndex = 0;
        this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
        // 
        // cylatroDialogHeader
        // 
        this.cylatroDialogHeader.Description = string.Empty;
        this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.cylatroDialogHeader.HelpText = "Dokumentation";
        this.cylatroDialogHeader.HelpUrl = null;
        this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
        this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
        this.cylatroDialogHeader.Name = "cylatroDialogHeader";
        this.cylatroDialogHeader.Size = new System.Drawing.Size(420, 50);
        this.cylatroDialogHeader.TabIndex = 1;
        this.cylatroDialogHeader.Text = "Shop Kategorien";
        // 
        // ebayShopKategorieControl
        // 
        this.ebayShopKategorieControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ebayShopKategorieControl.Location = new System.Drawing.Point(0, 50);
        this.ebayShopKategorieControl.Name = "ebayShopKategorieControl";
        this.ebayShopKategorieControl.Size = new System.Drawing.Size(420, 520);
        this.ebayShopKategorieControl.TabIndex = 2;
        // 
        // EbayShopKategorieDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(420, 636);
        this.Controls.Add(ebayShopKategorieControl);
        this.Controls.Add(this.cylatroDialogHeader);
        this.Controls.Add(this.cylatroDialogFooter);
        this.Name = "EbayShopKategorieDialog";
        this.Text = "EbayShopKategorieDialog";
        this.ResumeLayout(false);
    }
}
