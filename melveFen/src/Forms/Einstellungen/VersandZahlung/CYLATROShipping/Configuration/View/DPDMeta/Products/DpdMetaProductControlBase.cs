/*
 * Provides the shared base for DPD Meta product controls. It holds a binder for
 * DpdMetaProductViewModel that is tied to the inherited error provider, an overridable DataSource
 * and an empty localization hook. The binder is created only outside design mode.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;

/// <summary>
/// Base class for DPDMeta product-specific controls.
/// </summary>
[ToolboxItem(false)]
public abstract class DpdMetaProductControlBase : ValidatableControlBase, ILocalizable
{
    internal readonly SimpleViewModelBinder<DpdMetaProductViewModel> _binder;

    internal DpdMetaProductControlBase()
    {
        InitializeBinding();

        if (!DesignMode)
        {
            // In design mode _binder stays null, so subclasses must check for that before using
            // it.
            _binder = new SimpleViewModelBinder<DpdMetaProductViewModel>(this, errorProvider1);
        }
    }

    /// <summary>
    /// Gets or sets the view model data source for this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual DpdMetaProductViewModel? DataSource { get; set; }

    /// <summary>
    /// Does nothing by default; subclasses override it to set their own texts.
    /// </summary>
    public virtual void InitializeLocalizations()
    {
    }
}
