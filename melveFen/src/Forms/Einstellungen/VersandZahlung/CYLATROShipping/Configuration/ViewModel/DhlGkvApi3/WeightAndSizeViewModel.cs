/*
 * Holds the package height, width and length, the fixed and minimum weight, and the weight mode of
 * a configuration. The constructor reads them from the model, and WriteBackValues copies them
 * back. Attributes declare display names and limits: weight and minimum weight at most 31.5, and
 * each dimension at least 1. AutoCalcWeight and FixWeight share one backing field: FixWeight is
 * always the negation of AutoCalcWeight, and changing either raises notifications for both. The
 * dimension setters raise PropertyChanged only when the value differs, while Weight and MinWeight
 * are auto-properties and raise nothing.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3
{
    /// <summary>
    /// A view model that describes weight and size
    /// </summary>
    public class WeightAndSizeViewModel : ValidatableViewModelBase, IWeightViewModel, IDimensionViewModel
    {
        /// <summary>
        /// Single backing field for both AutoCalcWeight and FixWeight.
        /// </summary>
        private bool _autocalcWeight;
        private decimal _height;
        private decimal _length;
        private decimal _width;

        /// <summary>
        /// Creates a new view model given a database model
        /// </summary>
        /// <param name="model">Model to initialize from</param>
        public WeightAndSizeViewModel(ICylatroShippingConfigurationModel model)
        {
            // These assignments go through the setters, so a dimension raises PropertyChanged only
            // if the model value differs from the default 0. For example, a model Height of 0
            // raises nothing, but 10 raises one event.
            Height = model.Height;
            Width = model.Width;
            Length = model.Length;
            AutoCalcWeight = model.AutoCalcWeight;
            Weight = model.Weight;
            MinWeight = model.MinWeight;
        }

        /// <summary>
        /// Saves the values in the view model back into the database model
        /// </summary>
        /// <param name="model">Model to write back into</param>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            // All six values are copied as they stand, and nothing here evaluates the validation
            // attributes.
            model.Height = Height;
            model.Width = Width;
            model.Length = Length;
            model.MinWeight = MinWeight;
            model.Weight = Weight;
            model.AutoCalcWeight = AutoCalcWeight;
        }

        /// <inheritdoc />
        [Display(ResourceType = typeof(CYLATROShippingResources),
                        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_Weight_Text))]
        [MaxFloatingPointValueValidation(31.5)]
        public decimal Weight { get; set; }

        /// <inheritdoc />
        [Display(ResourceType = typeof(CYLATROShippingResources),
                        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_MinWeight_Text))]
        [MaxFloatingPointValueValidation(31.5)]
        public decimal MinWeight { get; set; }

        /// <summary>
        /// Determines if weight will be calculated automatically if false the user will specify weight manually
        /// </summary>
        public bool AutoCalcWeight
        {
            get => _autocalcWeight;
            set
            {
                // Setting the value it already holds returns early and raises no events. For
                // example, assigning true when it is already true does nothing.
                if (_autocalcWeight == value)
                {
                    return;
                }

                _autocalcWeight = value;
                RaisePropertyChanged();
                // FixWeight is derived from this field, so its listeners are notified as well.
                RaisePropertyChanged(nameof(FixWeight));
            }
        }

        /// <summary>
        /// Determines if the gewicht fix is
        /// </summary>
        public bool FixWeight
        {
            // For example, when AutoCalcWeight is true, FixWeight reads false.
            get => !AutoCalcWeight;
            set
            {
                // Returns when FixWeight already equals value. For example, with AutoCalcWeight
                // false, assigning FixWeight = true compares true == true and returns.
                if (!AutoCalcWeight == value)
                {
                    return;
                }

                // The AutoCalcWeight setter already raises notifications for both properties, and
                // the next two lines raise them again, so each listener receives two events per
                // change.
                AutoCalcWeight = !value;
                RaisePropertyChanged(nameof(FixWeight));
                RaisePropertyChanged(nameof(AutoCalcWeight));
            }
        }

        /// <summary>
        /// Height of the shipping configuration.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources),
                        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_Height_Text))]
        [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
        public decimal Height
        {
            get => _height;
            set
            {
                // Decimal equality compares numeric value, not scale. For example, assigning 10
                // when 10.0 is stored returns early and keeps 10.0.
                if (value == _height)
                {
                    return;
                }

                _height = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Width of the shipping configuration.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources),
            Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_Width_Text))]
        [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
        public decimal Width
        {
            get => _width;
            set
            {
                if (value == _width)
                {
                    return;
                }

                _width = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Length of the shipping configuration.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROShippingResources),
                        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_Length_Text))]
        [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
        public decimal Length
        {
            get => _length;
            set
            {
                if (value == _length)
                {
                    return;
                }

                _length = value;
                RaisePropertyChanged();
            }
        }
    }
}
