/*
 * Edits the enclosed-return settings: an enabled flag, a reference and a return EKP chosen from
 * the EKPs of one shipper account. The constructor reads only the flag and the reference. The EKP
 * lists stay null until LoadEkp runs or kShipperAccount changes to a different value; either one
 * loads the EKPs from the repository and restores the stored selection. WriteBackValues writes
 * into the model passed in, while LoadEkp reads the stored EKP id from the model given to the
 * constructor.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using System.Collections.Generic;
using System;
using System.Linq;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

public class EnclosedReturnViewModel : ValidatableViewModelBase
{
    #region Fields
    private EkpViewModel _returnEkp;

    private readonly ICylatroShippingConfigurationModel _model;

    private readonly IDhlEkpRepository _ekpRepository;

    private int _kShipperAccount;

    private IList<EkpViewModel> _availableEkps;

    private IList<EkpViewModel> _availableReturnEkpList;

    private readonly Action<int> _openEkpManagementCommand;

    private bool _enabled;
    #endregion Fields
    #region Constructors
    public EnclosedReturnViewModel(ICylatroShippingConfigurationModel model, IDhlEkpRepository ekpRepository, int kShipperAccount, Action<int> openEkpManagementCommand)
    {
        _model = model;
        _ekpRepository = ekpRepository;
        _kShipperAccount = kShipperAccount;
        _openEkpManagementCommand = openEkpManagementCommand;
        Enabled = model.EnclosedReturnEnabled;
        Reference = model.DhlGkvApi4EnclosedReturnReference;
    }
    #endregion Constructors
    #region Properties
    public bool Enabled
    {
        get => _enabled;
        set
        {
            // Raises a notification on every assignment, even when the value is unchanged.
            _enabled = value;
            RaisePropertyChanged(nameof(Enabled));
        }
    }

    public string Reference
    {
        get;
        set;
    }

    public EkpViewModel ReturnEkp
    {
        get => _returnEkp;
        set
        {
            // The comparison is by reference, so a new EkpViewModel with the same id still counts
            // as a change.
            if (value != _returnEkp)
            {
                _returnEkp = value;
                RaisePropertyChanged(nameof(ReturnEkp));
            }
        }
    }

    public IList<EkpViewModel> AvailableEkps
    {
        get => _availableEkps;
        private set
        {
            _availableEkps = value;
            RaisePropertiesChanged(nameof(AvailableEkps));
        }
    }

    public Action<int> OpenEkpManagementCommand => _openEkpManagementCommand;

    public IList<EkpViewModel> AvailableReturnEkpList
    {
        get => _availableReturnEkpList;
        private set
        {
            _availableReturnEkpList = value;
            RaisePropertiesChanged(nameof(AvailableReturnEkpList));
        }
    }

    /// <summary>
    /// Setting the same account id again does not reload the EKP lists.
    /// </summary>
    public int kShipperAccount
    {
        get => _kShipperAccount;
        set
        {
            if (value != _kShipperAccount)
            {
                _kShipperAccount = value;
                LoadEkp();
            }
        }
    }
    #endregion Properties
    #region Methods
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.EnclosedReturnEnabled = Enabled;
        model.DhlGkvApi4EnclosedReturnReference = Reference;
        if (ReturnEkp != null)
        {
            model.DhlGkvApi4ReturnEkpId = ReturnEkp.Id;
            return;
        }
        // -1 marks no selection; LoadEkp treats it as a non-zero id, finds no EKP with it and
        // leaves ReturnEkp null.
        model.DhlGkvApi4ReturnEkpId = -1;
    }

    internal void LoadEkp()
    {
        // The list is assigned through the property, so a change notification is raised for
        // AvailableEkps.
        AvailableEkps = (from ekp in _ekpRepository.LoadBykShipperAccount(_kShipperAccount)
                         select new EkpViewModel(ekp)).ToList();
        // A new list with the same items, so the selection is searched in this copy.
        AvailableReturnEkpList = [.. _availableEkps];
        // An id of 0 clears the selection directly; a non-zero id missing from the list also ends
        // as null through FirstOrDefault.
        if (_model.DhlGkvApi4ReturnEkpId != 0)
        {
            ReturnEkp = AvailableReturnEkpList.FirstOrDefault((EkpViewModel ekp) => ekp.Id == _model.DhlGkvApi4ReturnEkpId);
        }
        else
        {
            ReturnEkp = null;
        }
    }

    public string ValidateEnclosedReturn()
    {
        // IsNullOrEmpty lets a whitespace-only reference pass while the return is enabled.
        if (Enabled && string.IsNullOrEmpty(Reference))
        {
            return VersandklassenResources.EnclosedReturnViewModel_ValidateEnclosedReturn_Referenz_muss_gefüllt_sein_;
        }
        return string.Empty;
    }
    #endregion Methods
}
