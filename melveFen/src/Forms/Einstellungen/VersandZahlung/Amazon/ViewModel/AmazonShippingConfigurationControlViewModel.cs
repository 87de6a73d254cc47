/*
 * Stores a shipping method's package and label options as properties that raise a change
 * notification on every set and check no values themselves. The weight options, the three package
 * dimensions, the carrier list and the pick-up, insurance, address, cost-limit and error-label
 * settings are each held on their own. Only the girth is derived, from the dimensions, so each
 * dimension's setter also announces CalcPackageSize and a view bound to the girth reads it again.
 */
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Amazon.ViewModel
{
    /// <summary>
    /// What the Prime settings dialog of a shipping method edits: the package that Amazon's shipping services are asked
    /// for (weight, size), the carriers found, the pick-up, the label cost that is warned about and whether error labels
    /// are printed.
    /// </summary>
    public class AmazonShippingConfigurationControlViewModel : ValidatableViewModelBase, IWeightViewModel, IDimensionViewModel,
        ICalcPackageSizeViewModel, IShippingProviderViewModel
    {
        /// <summary>
        /// Backing fields start at their defaults (zero, false, null). Only the carrier list starts
        /// as an empty list, so ShippingProviderViewModelList is not null until a caller assigns
        /// one.
        /// </summary>
        private decimal _weight;
        private decimal _minWeight;
        private bool _autoCalcWeight;
        private bool _fixWeight;
        private decimal _height;
        private decimal _length;
        private decimal _width;
        private List<AmazonShippingProviderViewModel> _shippingProviderViewModelList = new List<AmazonShippingProviderViewModel>();
        private string _pickUpPreference;
        private bool _additionalInsurance;
        private bool _useWarenlagerAdresse;
        private decimal _warnIfLabelCostExceeds;
        private bool _printErrorLabels;

        public decimal Weight { get => _weight; set { _weight = value; RaisePropertyChanged(); } }

        public decimal MinWeight { get => _minWeight; set { _minWeight = value; RaisePropertyChanged(); } }

        public bool AutoCalcWeight { get => _autoCalcWeight; set { _autoCalcWeight = value; RaisePropertyChanged(); } }

        public bool FixWeight { get => _fixWeight; set { _fixWeight = value; RaisePropertyChanged(); } }

        /// <summary>
        /// Raises both names because CalcPackageSize has no field of its own and would otherwise
        /// show an out-of-date girth.
        /// </summary>
        public decimal Height { get => _height; set { _height = value; RaisePropertiesChanged(nameof(Height), nameof(CalcPackageSize)); } }

        public decimal Length { get => _length; set { _length = value; RaisePropertiesChanged(nameof(Length), nameof(CalcPackageSize)); } }

        public decimal Width { get => _width; set { _width = value; RaisePropertiesChanged(nameof(Width), nameof(CalcPackageSize)); } }

        /// <summary>The package's girth: its length and twice its width and height.</summary>
        public decimal CalcPackageSize
        {
            // For Length 60, Width 30 and Height 20 this gives 60 + 2 * (30 + 20) = 160, in
            // whatever unit the dimensions hold.
            get => Length + 2 * (Width + Height);
            // Writes are discarded, so the girth can't be set apart from the dimensions.
            set { }
        }

        public List<AmazonShippingProviderViewModel> ShippingProviderViewModelList
        {
            get => _shippingProviderViewModelList;
            // Only replacing the list notifies; adding to or removing from the current list raises
            // nothing here.
            set { _shippingProviderViewModelList = value; RaisePropertyChanged(); }
        }

        /// <summary>The pick-up's option by its name (CarrierWillPickUpOptions).</summary>
        public string PickUpPreference { get => _pickUpPreference; set { _pickUpPreference = value; RaisePropertyChanged(); } }

        public bool AdditionalInsurance { get => _additionalInsurance; set { _additionalInsurance = value; RaisePropertyChanged(); } }

        public bool UseWarenlagerAdresse { get => _useWarenlagerAdresse; set { _useWarenlagerAdresse = value; RaisePropertyChanged(); } }

        public decimal WarnIfLabelCostExceeds { get => _warnIfLabelCostExceeds; set { _warnIfLabelCostExceeds = value; RaisePropertyChanged(); } }

        public bool PrintErrorLabels { get => _printErrorLabels; set { _printErrorLabels = value; RaisePropertyChanged(); } }
    }
}
