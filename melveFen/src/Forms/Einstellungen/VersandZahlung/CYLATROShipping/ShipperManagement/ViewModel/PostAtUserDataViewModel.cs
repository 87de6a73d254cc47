/*
 * Holds an editable copy of the model's cOrgUnitGuid string, read once by the null-checked
 * constructor and written back by WriteValuesBackToModel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public class PostAtUserDataViewModel : ValidatableViewModelBase
{
	private readonly IPostAtData _model;

	public PostAtUserDataViewModel(IPostAtData model)
	{
		if (model == null)
		{
			throw new ArgumentNullException(nameof(model));
		}

		_model = model;
		OrgUnitGuid = model.cOrgUnitGuid;
	}

	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_PostAtUserDataViewModel_OrgUnitGuid_Name))]
	public string OrgUnitGuid { get; set; }

	/// <summary>
	/// This is virtual so a derived view model can write further fields; an override must call this
	/// base method, or cOrgUnitGuid is not saved.
	/// </summary>
	public virtual void WriteValuesBackToModel()
	{
		_model.cOrgUnitGuid = OrgUnitGuid;
	}
}
