/*
 * Edits the package dimensions and weight settings of a shipping configuration, copying them from
 * the model in the constructor and back in WriteBackValues. Validation comes from attributes: each
 * dimension has a minimum of 1 and both weights a maximum of 31.5, with display names taken from
 * the resource class. Height, Width, Length and AutoCalcWeight raise PropertyChanged only when the
 * value really changes. Weight and MinWeight are plain properties that raise nothing. FixWeight is
 * the inverse of AutoCalcWeight, so two bound options always stay opposite.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DPDMetaWeightAndSizeViewModel : ValidatableViewModelBase, IWeightViewModel, IDimensionViewModel
{
    private decimal _height;
    private decimal _length;
    private decimal _width;
    private bool _autocalcWeight;

    public DPDMetaWeightAndSizeViewModel(ICylatroShippingConfigurationModel model)
    {
        #region Dimension Properties

        Height = model.Height;
        Width = model.Width;
        Length = model.Length;

        #endregion

        #region Weight Properties

        // Setting AutoCalcWeight here already raises PropertyChanged for both AutoCalcWeight and
        // FixWeight during construction, unless the model value equals the default false.
        AutoCalcWeight = model.AutoCalcWeight;
        Weight = model.Weight;
        MinWeight = model.MinWeight;

        #endregion
    }
    
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        #region Dimension Properties

        model.Height = Height;
        model.Width = Width;
        model.Length = Length;

        #endregion

        #region Weight Properties
        
        model.MinWeight = MinWeight;
        model.Weight = Weight;
        model.AutoCalcWeight = AutoCalcWeight;

        #endregion
    }
    #region IWeightViewModel specific members
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Weight_Text")]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal Weight { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_MinWeight_Text")]
    [MaxFloatingPointValueValidation(31.5)]
    public decimal MinWeight { get; set; }

    public bool AutoCalcWeight
    {
        get => this._autocalcWeight;
        set
        {
            // Equal values return early, so rebinding the same value raises no notifications.
            if (this._autocalcWeight == value)
                return;
            this._autocalcWeight = value;
            this.RaisePropertyChanged(nameof (AutoCalcWeight));
            this.RaisePropertyChanged(nameof (FixWeight));
        }
    }

    /// <summary>
    /// It has no backing field and is computed from AutoCalcWeight; for example, AutoCalcWeight
    /// false reads as FixWeight true.
    /// </summary>
    public bool FixWeight
    {
        get => !this.AutoCalcWeight;
        set
        {
            // If value already equals the inverse of AutoCalcWeight, nothing happens. Otherwise
            // the AutoCalcWeight setter raises both notifications and the two lines below raise
            // them again, so listeners see each name twice per change.
            if (!this.AutoCalcWeight == value)
                return;
            this.AutoCalcWeight = !value;
            this.RaisePropertyChanged(nameof (FixWeight));
            this.RaisePropertyChanged(nameof (AutoCalcWeight));
        }
    }
    #endregion

    #region IDimensionViewModel specific members

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Height_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Height
    {
        get => this._height;
        set
        {
            // Decimal equality ignores scale: 10.0 equals 10, so changing only the scale raises no
            // event and keeps the old stored form.
            if (value == this._height)
                return;
            this._height = value;
            this.RaisePropertyChanged(nameof (Height));
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Width_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Width
    {
        get => this._width;
        set
        {
            if (value == this._width)
                return;
            this._width = value;
            this.RaisePropertyChanged(nameof (Width));
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DpdMetaShippingConfigurationViewModelBase_Length_Text")]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Length
    {
        get => this._length;
        set
        {
            if (value == this._length)
                return;
            this._length = value;
            this.RaisePropertyChanged(nameof (Length));
        }
    }
    #endregion
}
