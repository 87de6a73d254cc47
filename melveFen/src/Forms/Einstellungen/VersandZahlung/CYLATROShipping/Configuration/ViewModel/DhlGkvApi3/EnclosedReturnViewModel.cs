/*
 * Edits the enclosed-return settings: an enabled flag, a reference text and a return EKP picked
 * from the EKPs of the current shipper account. The constructor copies only the flag and the
 * reference from the model and loads no EKPs. AvailableReturnEkpList and ReturnEkp stay empty
 * until LoadEkp runs, either called directly or triggered by changing kShipperAccount.
 * WriteBackValues puts all three values back into the model. ValidateEnclosedReturn returns an
 * error text or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class EnclosedReturnViewModel : ValidatableViewModelBase
{
	private EkpViewModel _returnEkp;

	private readonly ICylatroShippingConfigurationModel _model;
	private readonly IDhlEkpRepository _ekpRepository;

	private int _kShipperAccount;
	private IList<EkpViewModel> _availableEkps;
	private IList<EkpViewModel> _availableReturnEkpList;

	private readonly Action<int> _openEkpManagementCommand;

	public EnclosedReturnViewModel(
		ICylatroShippingConfigurationModel model,
		IDhlEkpRepository ekpRepository,
		int kShipperAccount,
		Action<int> openEkpManagementCommand)
	{
		_model = model;
		_ekpRepository = ekpRepository;
		_kShipperAccount = kShipperAccount;
		_openEkpManagementCommand = openEkpManagementCommand;

		Enabled = model.EnclosedReturnEnabled;
		Reference = model.EnclosedReturnReference;
	}

	public void WriteBackValues(ICylatroShippingConfigurationModel model)
	{
		model.EnclosedReturnEnabled = Enabled;
		model.EnclosedReturnReference = Reference;

		if (ReturnEkp != null)
		{
			model.ReturnEkpId = ReturnEkp.Id;
		}
		else
		{
			// LoadEkp treats only 0 as "nothing stored". A -1 passes that check and then matches
			// no entry unless an EKP has that id, so ReturnEkp comes back as null.
			model.ReturnEkpId = -1;
		}
	}

	private bool _enabled;

	public bool Enabled
	{
		get => _enabled;
		set
		{
			_enabled = value;
			RaisePropertyChanged(nameof(Enabled));
		}
	}

	public string Reference { get; set; }

	public EkpViewModel ReturnEkp
	{
		get => _returnEkp;
		set
		{
			// This compares references. EkpViewModel defines no equality of its own, and every
			// LoadEkp call creates new objects, so a reload always raises the notification.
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

	public int kShipperAccount
	{
		get => _kShipperAccount;
		set
		{
			// The lists are reloaded only when the account key actually changes; assigning the
			// same value leaves them as they are.
			if (value != _kShipperAccount)
			{
				_kShipperAccount = value;
				LoadEkp();
			}
		}
	}

	internal void LoadEkp()
	{
		// This assigns the field rather than the property, so no notification is raised for
		// AvailableEkps. The return list below is a separate copy with its own notification.
		_availableEkps = _ekpRepository.LoadBykShipperAccount(_kShipperAccount)
			.Select(ekp => new EkpViewModel(ekp))
			.ToList();

		AvailableReturnEkpList = new List<EkpViewModel>(_availableEkps);

		// Example: a ReturnEkpId of 7 selects the loaded EKP with Id 7, or null if the account has
		// none with that id. A value of 0 clears the selection.
		if (_model.ReturnEkpId != 0)
		{
			ReturnEkp = AvailableReturnEkpList.FirstOrDefault(ekp => ekp.Id == _model.ReturnEkpId);
			return;
		}

		ReturnEkp = null;
	}

	public string ValidateEnclosedReturn()
	{
		// A reference is required only when the return is enabled. A null or empty Reference is
		// rejected, but whitespace passes.
		if (Enabled && string.IsNullOrEmpty(Reference))
		{
			return VersandklassenResources
				.EnclosedReturnViewModel_ValidateEnclosedReturn_Referenz_muss_gefüllt_sein_;
		}

		return string.Empty;
	}
}
