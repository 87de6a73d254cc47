/*
 * Assembles the editor for one shipping configuration from three child view models: product,
 * weight and size, and return. All three read the same model at construction. A shipper-account
 * change raised by the base class is passed on to the product view model as its account key.
 * Saving runs the base write-back first, then lets each child copy its values onto the shared
 * model, the return part last, followed by the return flag.
 */
using System;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DpdMetaShippingConfigurationViewModel : ShippingConfigurationViewModelBase
{
    /// <summary>
    /// A null model or account list throws ArgumentNullException before the base constructor runs,
    /// so _model is set for all the code below.
    /// </summary>
    public DpdMetaShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,string versandartName) : base(model ?? throw new ArgumentNullException(nameof(model)), possibleShipperAccounts ?? throw new ArgumentNullException(nameof(possibleShipperAccounts)),versandartName)
    {
        // -1 is passed when the model has no shipper account; a model whose account has Id 7 gives
        // the product view model 7.
        int accountId = _model.ShipperAccount != null ? _model.ShipperAccount.Id : -1;
        ProductViewModel = new DpdMetaProductViewModel(model, accountId, possibleShipperAccounts);
        WeightAndSizeViewModel = new DPDMetaWeightAndSizeViewModel(model);
        RetoureViewModel = new DpdMetaRetoureViewModel(model, possibleShipperAccounts);
        if (ProductViewModel != null)
        {
            ProductViewModel.PropertyChanged += ProductViewModelOnPropertyChanged;
        }
        ShipperAccountChanged += OnShipperAccountChanged;
    }
    
    internal void ProductViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        
    }

    /// <summary>
    /// Keeps the product view model's account key in step with the key sent by the
    /// ShipperAccountChanged event, for every change after construction.
    /// </summary>
    private void OnShipperAccountChanged(object sender, int kShipperAccount)
    {
        if (ProductViewModel != null)
        {
            ProductViewModel.kShipperAccount = kShipperAccount;
        }
    }
    
    #region ProductViewModel

    public DpdMetaProductViewModel ProductViewModel { get; set; }

    #endregion

    #region DPDMetaWeightAndSizeViewModel
    public DPDMetaWeightAndSizeViewModel WeightAndSizeViewModel { get; set; }
    #endregion
            
    #region DpdMetaRetoureViewModel
        
    public DpdMetaRetoureViewModel RetoureViewModel { get; set; }
        
    #endregion

    #region WriteBack-Methode


    public override void WriteBackValues()
    {
        // Base values are written first; the child write-backs that follow write to the same model
        // instance.
        base.WriteBackValues();
        if (WeightAndSizeViewModel != null)
        {
            WeightAndSizeViewModel.WriteBackValues(_model);
        }
        if (ProductViewModel != null)
        {
            ProductViewModel.WriteBackValues(_model);
        }
        if (RetoureViewModel != null)
        {
            RetoureViewModel.WriteBackValues(_model);
            _model.ReturnServiceShipperAccount = RetoureViewModel.ReturnServiceShipperAccount is
                                                     { ShipperAccount: not null }
                ? RetoureViewModel.ReturnServiceShipperAccount.ShipperAccount.Model
                : null;
            // IsEnabledForReturn mirrors the return view model's Enabled flag, so switching
            // returns off here also clears that flag on the model.
            _model.IsEnabledForReturn = RetoureViewModel.Enabled;
        }
       
    }

    #endregion

    #region ShipperManagement Events

    internal override void OnClosedShipperManagementVm(object? sender, EventArgs e)
    {
       
    }
    #endregion

    public override string Title { get; }
    
    public override string HotLinkUrl { get; }
}
