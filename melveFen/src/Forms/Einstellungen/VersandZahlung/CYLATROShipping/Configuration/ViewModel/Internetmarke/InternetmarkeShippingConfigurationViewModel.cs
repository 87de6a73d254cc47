/*
 * Edits one Internetmarke shipping configuration. The constructor passes the common values to the
 * base class and copies the Internetmarke-specific settings from the model, turning the stored
 * label type into the view-model enum. The user then edits the properties. WriteBackValues copies
 * the edited values back into the same model. Only the label type and the two weight-mode
 * properties raise change notifications.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke
{
	public class InternetmarkeShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
	{
		#region Fields

		private bool _autocalcWeight;

		private InternetmarkeLabelTypes _internetmarkeLabelType;

		#endregion Fields

		public InternetmarkeShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) : base(model, possibleShipperAccounts, versandartName)
		{
			// The stored label type goes through the mapper, so the screen only ever works with
			// the view-model enum.
			InternetmarkeLabelType = InternetmarkeLabelTypesMapper.FromDb(model.EFilialeLabelType);

			DropShipping = model.DropShipping;

			IsEnabledForReturn = model.IsEnabledForReturn;

			EinschreibenNormal = model.EinschreibenNormal;
			EinschreibenEinwurf = model.EinschreibenEinwurf;
			EinschreibenRueckschein = model.EinschreibenRueckschein;

			ZusaetzlichenEntgeltMaxibrief = model.ZusaetzlichesEntgeltMaxibrief;

			Warensendung2000Gewichtszuschlag = model.Warensendung2000Gewichtszuschlag;
		}

		/// <summary>
		/// Uses an empty shipping-method name and otherwise loads exactly like the main
		/// constructor.
		/// </summary>
		public InternetmarkeShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : this(model, possibleShipperAccounts, "")
		{
		}

		public InternetmarkeLabelTypes InternetmarkeLabelType
		{
			get
			{
				return _internetmarkeLabelType;
			}
			set
			{
				// Skipping an unchanged value keeps a two-way binding from raising a notification
				// that leads straight back into this setter.
				if (_internetmarkeLabelType == value) return;
				_internetmarkeLabelType = value;
				RaisePropertyChanged(nameof(InternetmarkeLabelType));
			}
		}

		public bool IsEnabledForReturn { get; set; }

		public override string Title => CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_Title_Text;

		public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_InternetmarkeShippingConfigurationViewModel_HotLinkUrl_Text;

		#region Zusätzliche Leistungen

		public bool EinschreibenNormal { get; set; }

		public bool EinschreibenEinwurf { get; set; }

		public bool EinschreibenRueckschein { get; set; }

		#endregion Zusätzliche Leistungen

		public bool ZusaetzlichenEntgeltMaxibrief { get; set; }

		public bool Warensendung2000Gewichtszuschlag { get; set; }

		public decimal Weight { get; set; }

		public decimal MinWeight { get; set; }

		public bool AutoCalcWeight
		{
			get
			{
				return _autocalcWeight;
			}
			set
			{
				if (_autocalcWeight == value) return;
				_autocalcWeight = value;
				RaisePropertyChanged(nameof(AutoCalcWeight));
				// FixWeight is computed from AutoCalcWeight, so a bound view of FixWeight must be
				// told to refresh as well.
				RaisePropertyChanged(nameof(FixWeight));
			}
		}

		/// <summary>
		/// The inverse of AutoCalcWeight, with no field of its own. For example, with
		/// AutoCalcWeight true, setting FixWeight to true passes the guard (!true is not true). It
		/// sets AutoCalcWeight to false, which raises both notifications. The two lines below then
		/// raise them again.
		/// </summary>
		public bool FixWeight
		{
			get
			{
				return !AutoCalcWeight;
			}
			set
			{
				if (!AutoCalcWeight == value) return;
				AutoCalcWeight = !value;
				RaisePropertyChanged(nameof(FixWeight));
				RaisePropertyChanged(nameof(AutoCalcWeight));
			}
		}

		/// <summary>
		/// The base class writes its values first. Then the Internetmarke-specific values are
		/// written into the same model, with the label type mapped back to its stored form.
		/// </summary>
		public override void WriteBackValues()
		{
			base.WriteBackValues();

			_model.EFilialeLabelType = InternetmarkeLabelTypesMapper.ToDb(InternetmarkeLabelType);
			_model.DropShipping = DropShipping;
			_model.IsEnabledForReturn = IsEnabledForReturn;

			_model.EinschreibenNormal = EinschreibenNormal;
			_model.EinschreibenEinwurf = EinschreibenEinwurf;
			_model.EinschreibenRueckschein = EinschreibenRueckschein;
			_model.ZusaetzlichesEntgeltMaxibrief = ZusaetzlichenEntgeltMaxibrief;
			_model.Warensendung2000Gewichtszuschlag = Warensendung2000Gewichtszuschlag;
		}
	}
}
