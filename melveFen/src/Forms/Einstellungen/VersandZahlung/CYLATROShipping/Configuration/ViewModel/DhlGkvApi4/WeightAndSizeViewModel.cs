/*
 * Edits the package dimensions and weight settings of a configuration, loaded from the model in
 * the constructor and copied back one to one in WriteBackValues. Range rules are declared as
 * attributes: each dimension must be at least 1 and both weights at most 31.5. AutoCalcWeight and
 * FixWeight are two views of one field, kept consistent by their setters so that either can be
 * bound.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

public class WeightAndSizeViewModel : ValidatableViewModelBase, IWeightViewModel, IDimensionViewModel
{
    private bool _autocalcWeight;
    private decimal _height;
    private decimal _length;
    private decimal _width;

    /// <summary>
    /// Dimensions and AutoCalcWeight are set through their properties and raise change
    /// notifications during construction. Weight and MinWeight are plain auto-properties and never
    /// notify.
    /// </summary>
    public WeightAndSizeViewModel(ICylatroShippingConfigurationModel model)
    {
        Height = model.Height;
        Width = model.Width;
        Length = model.Length;

        AutoCalcWeight = model.AutoCalcWeight;
        Weight = model.Weight;
        MinWeight = model.MinWeight;
    }

    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.Height = Height;
        model.Width = Width;
        model.Length = Length;

        model.MinWeight = MinWeight;
        model.Weight = Weight;
        model.AutoCalcWeight = AutoCalcWeight;
    }

    /// <summary>
    /// A value such as 32 fails the 31.5 limit. No rule here ties MinWeight to Weight, so a minimum
    /// above the fixed weight is accepted.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources),
        Name = nameof(CYLATROShippingResources
            .ShippingConfiguration_DhlShippingConfigurationViewModelBase_Weight_Text))]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal Weight { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources),
        Name = nameof(CYLATROShippingResources
            .ShippingConfiguration_DhlShippingConfigurationViewModelBase_MinWeight_Text))]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal MinWeight { get; set; }

    /// <summary>
    /// Also raises FixWeight, since that property is computed from this field and has no storage of
    /// its own.
    /// </summary>
    public bool AutoCalcWeight
    {
        get => _autocalcWeight;
        set
        {
            if (_autocalcWeight == value)
            {
                return;
            }

            _autocalcWeight = value;
            RaisePropertyChanged(nameof(AutoCalcWeight));
            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    public bool FixWeight
    {
        get => !AutoCalcWeight;
        // Stores the inverse in AutoCalcWeight. Example: with AutoCalcWeight true, setting
        // FixWeight to true passes the check because the current FixWeight is false, sets
        // AutoCalcWeight to false, and both properties report a change. Setting it to true again
        // returns early.
        set
        {
            if (!AutoCalcWeight == value)
            {
                return;
            }

            AutoCalcWeight = !value;
            RaisePropertyChanged(nameof(FixWeight));
            RaisePropertyChanged(nameof(AutoCalcWeight));
        }
    }

    /// <summary>
    /// Each dimension must be at least 1, so a zero, such as decimal's default, fails validation
    /// until a value is entered.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources),
        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlShippingConfigurationViewModelBase_Height_Text))]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Height
    {
        get => _height;
        set
        {
            // Equal values skip the notification; Width and Length follow the same pattern.
            if (value == _height)
            {
                return;
            }

            _height = value;
            RaisePropertyChanged(nameof(Height));
        }
    }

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
            RaisePropertyChanged(nameof(Width));
        }
    }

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
            RaisePropertyChanged(nameof(Length));
        }
    }
}
