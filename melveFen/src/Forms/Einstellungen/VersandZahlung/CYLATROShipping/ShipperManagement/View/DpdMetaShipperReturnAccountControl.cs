/*
 * A user control for editing one return shipper account: a shared general-data control on top and
 * a Business Unit text box below, bound to the DpdMetaUserDataViewModel of the assigned account
 * view model. Setting DataSource first registers the binding, then gives the nested view model to
 * the binder and the whole account view model to the general-data control. Reading DataSource
 * returns the general-data control's value. Type changes raised by the general-data control are
 * passed on through the base class.
 */
#nullable enable

using System.ComponentModel;
using melveFen.Extensions;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

public partial class DpdMetaShipperReturnAccountControl : ShipperAccountControlBase, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// Stays null in design mode, so every use checks for null first.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdMetaUserDataViewModel> _dpdMetaUserDataBinder = null!;

    public DpdMetaShipperReturnAccountControl()
    {
        InitializeComponent();

        // The binder is only built at run time.
        if (!DesignMode)
        {
            if (errorProvider1 is null)
            {
                throw new InvalidOperationException("errorProvider1 is not initialized.");
            }
            _dpdMetaUserDataBinder = new SimpleViewModelBinder<DpdMetaUserDataViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string BuUnit
    {
        // Yields an empty string rather than null when the text box is absent.
        get => tbBunit?.Text ?? string.Empty;
        set
        {
            if (tbBunit is not null)
            {
                tbBunit.Text = value ?? string.Empty;
            }
        }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShipperAccountViewModel? DataSource
    {
        get => _generalDataControl?.DataSource;
        set
        {
            InitializeBindings();
            if (_dpdMetaUserDataBinder is not null)
            {
                // The binder gets only the nested user-data view model, while the general-data
                // control below receives the whole account view model.
                _dpdMetaUserDataBinder.DataSource = value.DpdMetaUserDataViewModel;
            }
            if (_generalDataControl is not null)
            {
                _generalDataControl.DataSource = value;
            }
        }
    }
    
    public void InitializeLocalizations()
    {
        lblBuUnit.Text = CYLATROShippingResources.ShipperManagement_DpdMetaShipperAccountViewModel_lblBuUnit_Text;
    }
    
    /// <summary>
    /// Always reports valid; this control adds no check of its own.
    /// </summary>
    public override bool ValidateVm()
    {
        return true;
    }
    
    private void InitializeBindings()
    {
        // Links DpdMetaBUnit to the BuUnit property with tbBunit as the bound control; the
        // null-conditional call skips this when no binder exists.
        _dpdMetaUserDataBinder?.Bind(() => _dpdMetaUserDataBinder.DataSource.DpdMetaBUnit,
            () => BuUnit, tbBunit);
    }
    
    private void _generalDataControl_ShipperAccountTypeChanged(object? sender, EventArgs e)
    {
        // Passes the nested control's change on as this control's own notification.
        OnShipperAccountTypeChanged();
    }

    private void _generalDataControl_VersanddienstleisterTypeChanged(object? sender, EventArgs e)
    {
        OnVersanddienstleisterChanged();
    }
}
