/*
 * Edits an Internetmarke V2 shipper account by combining a shared general-data control, a
 * shipper-address selector and an EKP text box bound to the account's user-data view model.
 * Setting DataSource hands the account view model to both child controls and its nested user-data
 * view model to the binder. Validation merges the results of the two child controls, and
 * type-change events from the general-data control are forwarded to the base class.
 */
using System.ComponentModel;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

public partial class InternetmarkeV2ShipperAccountControl : ShipperAccountControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<InternetmarkeV2UserDataViewModel> _userDataBinder;
    
    public InternetmarkeV2ShipperAccountControl()
    {
        InitializeComponent();
        
        if (!DesignMode)
        {
            // The binder and its bindings are only created outside design mode, so in the designer
            // the binder field stays unassigned.
            _userDataBinder = new SimpleViewModelBinder<InternetmarkeV2UserDataViewModel>(this, errorProvider1);
            InitializeBindings();
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShipperAccountViewModel? DataSource
    {
        get => _generalDataControl.DataSource;
        set
        {
            _generalDataControl.DataSource = value;

            // A null value reaches only the general-data control; the address control and the
            // binder keep their previous data sources.
            if (value is not null)
            {
                _selectShipperAddressControl.DataSource = value;

                InternetmarkeV2UserDataViewModel = value.InternetmarkeV2UserDataViewModel;
            }
        }
    }

    private string? Ekp
    {
        get => tbEkp.Text;
        set => tbEkp.Text = value;
    }

    private InternetmarkeV2UserDataViewModel? InternetmarkeV2UserDataViewModel
    {
        get => _userDataBinder.DataSource;
        set => _userDataBinder.DataSource = value;
    }
    
    public void InitializeLocalizations()
    {
        gbGeneralData.Text = CYLATROShippingResources.ShipperManagement_InternetmarkeV2ShipperAccountControl_gbGeneralData_Text;
        gbInternetmarkeSpecificData.Text = CYLATROShippingResources.ShipperManagement_InternetmarkeV2ShipperAccountControl_gbInternetmarkeSpecificData_Text;
        lblEkp.Text = CYLATROShippingResources.ShipperManagement_InternetmarkeV2ShipperAccountControl_tbEkp_Text;
    }

    /// <summary>
    /// Both results are collected into the list before All runs, so both child validations always
    /// execute even when the first fails, unlike a short-circuiting &amp;&amp;.
    /// </summary>
    public override bool ValidateVm() => new List<bool>
    {
        _generalDataControl.ValidateVm(),
        _selectShipperAddressControl.ValidateVm()
    }.All(a => a);

    private void GenerelDataControl_VersanddienstleisterChanged(object? sender, EventArgs e)
    {
        OnVersanddienstleisterChanged();
    }

    private void GenerelDataControl_ShipperAccountTypeChanged(object? sender, EventArgs e)
    {
        OnShipperAccountTypeChanged();
    }

    private void InitializeBindings()
    {
        // Links the view model's Ekp to the Ekp property, which reads and writes tbEkp.Text.
        _userDataBinder.Bind(() => InternetmarkeV2UserDataViewModel!.Ekp, () => Ekp, tbEkp);

    }
}
