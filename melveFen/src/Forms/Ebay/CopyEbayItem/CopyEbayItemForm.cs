/*
 * Shows a dialog for the settings used when a copied eBay template is inserted into target items,
 * and ties its controls to a CopyEbayItemSettings object through a binder. The constructor builds
 * the designer controls, replaces the footer buttons and attaches the footer to the form.
 * InitializeBinding maps the footer checkbox, the auto-upload checkbox and three radio buttons to
 * fields of the settings.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Classes.Ebay.Helper;
using privaNix.Dialog;

namespace melveFen.Forms.Ebay.CopyEbayItem;

public partial class CopyEbayItemForm : BaseForm, IForm<CopyEbayItemForm, CopyEbayItemSettings>
{
    public CopyEbayItemForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        DialogFooter.AssignToForm(this);
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        // Each radio button is paired with one CopyEbaySpecificsMode value, so the checked button
        // decides which mode the settings hold.
        this.GetBinder<CopyEbayItemForm, CopyEbayItemSettings>()
            .Bind(ds => ds.DoNotAsk, DialogFooter.CheckBox)
            .Bind(ds => ds.ActivateAutoUpload, cbCopyAutoUpload)
            .Bind(ds => ds.CopyEbaySpecificsMode, [
                new(rbCopyEbaySpecificsFromTarget, CopyEbaySpecificsMode.TargetOnly),
                new(rbCopySpecificsFromSourceAndTarget, CopyEbaySpecificsMode.SourceAndTarget),
                new(rbCopyEbaySpecificsFromSourceOnly, CopyEbaySpecificsMode.SourceOnly)
            ])
        ;
    }
    
    /// <summary>
    /// These attributes keep the designer from showing this property or writing the settings object
    /// into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CopyEbayItemSettings? DataSource {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }
    private void InitializeFooterButtons()
    {
        // Any buttons already on the footer are removed, so it holds only the custom and cancel
        // buttons added below.
        DialogFooter.Buttons.Clear();

        DialogFooter.Buttons.Add(new()
        {
            Type = privaNix.cylatroFooterType.Custom,
            Name = "&Vorlagen erstellen"
        });
        
        DialogFooter.Buttons.Add(new()
        {
            Type = privaNix.cylatroFooterType.Cancel
        });
    }
}
