/*
 * Mirrors the owner, IBAN, BIC and bank name of an IBankAccountData object into four editable
 * properties. The constructor copies the values in once, and they go back to the model only when
 * WriteValuesBackToModel runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public class PostAtAccountCodViewModel : ValidatableViewModelBase
{
	private readonly IBankAccountData _model;

	public PostAtAccountCodViewModel(IBankAccountData model)
	{
		// Rejecting a null model here means _model is always set when WriteValuesBackToModel
		// dereferences it later.
		if (model == null)
		{
			throw new ArgumentNullException(nameof(model));
		}

		_model = model;
		BankAccountOwner = model.cBankAccountOwner;
		Iban = model.cIban;
		Bic = model.cBic;
		BankName = model.cBankName;
	}

	/// <summary>
	/// With ResourceType set, the Display name is looked up as a static property of that resource
	/// class, which gives the localized field label.
	/// </summary>
	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_PostAtAccountCodViewModel_Bic_Name))]
	public string Bic { get; set; }

	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_PostAtAccountCodViewModel_Iban_Name))]
	public string Iban { get; set; }

	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_PostAtAccountCodViewModel_BankAccountOwner_Name))]
	public string BankAccountOwner { get; set; }

	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_PostAtAccountCodViewModel_BankName_Name))]
	public string BankName { get; set; }

	/// <summary>
	/// Copies all four properties back, so each model field is overwritten even if it was left
	/// unchanged or cleared to null.
	/// </summary>
	public void WriteValuesBackToModel()
	{
		_model.cBankAccountOwner = BankAccountOwner;
		_model.cBankName = BankName;
		_model.cBic = Bic;
		_model.cIban = Iban;
	}
}
