/*
 * Holds the insurance settings of the configuration, loaded from the model in the constructor and
 * stored again by WriteBackValues; none of its properties raise change notification.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{	
	public class InsuranceViewModel : ValidatableViewModelBase
	{
		public InsuranceViewModel(ICylatroShippingConfigurationModel model)
		{
			Enabled = model.DhlGkvApi4InsuranceEnabled;
			Amount = model.DhlGkvApi4InsuranceAmount;
			// If neither AutoCalc nor SelfSelection is set, AutoCalc is switched on in the model
			// itself. Both false therefore reads as AutoCalc true, and the model is changed even
			// if WriteBackValues is never called.
			if (!model.DhlGkvApi4InsuranceAutoCalc && !model.DhlGkvApi4InsuranceSelfSelection)
			{
				model.DhlGkvApi4InsuranceAutoCalc = true;
			}
			AutoCalc = model.DhlGkvApi4InsuranceAutoCalc;
			SelfSelection = model.DhlGkvApi4InsuranceSelfSelection;
			// The insurance type is derived from the stored amount, not read from a column of its
			// own.
			DhlGkvInsuranceType = InsuranceAmountToDhlGkvInsuranceTypesMapper.FromDb(model.DhlGkvApi4InsuranceAmount);
		}
				
		public void WriteBackValues(ICylatroShippingConfigurationModel model)
		{
			model.DhlGkvApi4InsuranceEnabled = Enabled;
			model.DhlGkvApi4InsuranceAmount = Amount;
			model.DhlGkvApi4InsuranceAutoCalc = AutoCalc;
			model.DhlGkvApi4InsuranceSelfSelection = SelfSelection;
			// The stored insurance type is derived again from Amount; the DhlGkvInsuranceType
			// property itself is not written.
			model.DhlGkvApi4DhlGkvInsuranceType = InsuranceAmountToDhlGkvInsuranceTypesMapper.ToDb(Amount);
		}
					
		public bool Enabled { get; set; }		
		
		public bool AutoCalc { get; set; }		
		
		public bool SelfSelection { get; set; }		
		
		public decimal Amount { get; set; }
		 
		public Enums.DhlGkvInsuranceTypes DhlGkvInsuranceType { get; set; }
	}
}
