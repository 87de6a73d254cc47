/*
 * Edits the DHL Express GWS shipping configuration held in the base class's _model. The
 * constructor copies stored values into properties, passing delivery time, product and payment
 * info through mappers into enums. WriteBackValues copies them back after the base class writes
 * its own values, then derives a product code and keeps or clears the product-specific options for
 * the chosen product. Only some setters raise PropertyChanged; the plain auto-properties change
 * silently.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

public class DhlExpressGwsShippingConfigurationViewModel :
    ShippingConfigurationViewModelBase, IWeightViewModel, IDhlExpressDomesticViewModel, IInsuranceViewModel,
    IDhlExpressWorldwideViewModel, IExportTypeDescriptionViewModel, IDhlExpressEconomySelectViewModel
{
    /// <summary>
    /// Backing fields for the properties whose setters raise PropertyChanged, and only when the new
    /// value differs from the stored one.
    /// </summary>
    private decimal _height;
    private decimal _length;
    private decimal _width;
    private DhlExpressGwsProducts _expressProduct;
    private bool _autoCalcWeight;
    private bool _insurance;
    private bool _autoCalcInsuranceValue;

    public DhlExpressGwsShippingConfigurationViewModel(
        ICylatroShippingConfigurationModel model,
        BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,
        string versandartName)
        : base(model, possibleShipperAccounts, versandartName)
    {
        // Values are assigned through the property setters, so notifying properties may raise
        // PropertyChanged here whenever the loaded value differs from the field's default.
        this.Weight = model.Weight;
        this.MinWeight = model.MinWeight;
        this.AutoCalcWeight = model.AutoCalcWeight;
        this.Height = model.Height;
        this.Width = model.Width;
        this.Length = model.Length;
        this.EarlyDelivery8Am = model.EarlyDelivery8Am;
        this.EveningDelivery5To10Pm = model.EveningDelivery5To10Pm;
        this.DocumentLiability = model.DocumentLiability;
        this.DutiesAndTaxesPaid = model.DutiesAndTaxesPaid;
        this.NeutralDeliveryService = model.NeutralDeliveryService;
        this.SaturdayDelivery = model.SaturdayDelivery;
        this.IsPaperlessTrade = model.IsPaperlessTrade;
        this.SundayHolidayDelivery = model.SundayHolidayDelivery;
        this.UseInsurance = model.UseInsurance;
        this.InsuranceValue = model.InsuranceValue;
        this.AutoCalcInsuranceValue = model.AutoCalcInsuranceValue;
        // The mappers turn the stored representation into the view model's enums; WriteBackValues
        // uses the matching ToDb calls to reverse this.
        this.DeliveryTime = DhlExpressGwsTimesMapper.FromDb(model.DeliveryTime);
        this.ExpressProduct = DhlExpressGwsProductsMapper.FromDb(model.ExpressProduct);
        this.IsDocuments = model.IsDocuments;
        this.PaymentInfo = DhlExpressGwsPaymentInfoMapper.FromDb(model.PaymentInfo);
        this.GroupByReceiver = model.GroupByReceiver;
        this.ExportTypeDescription = model.ExportTypeDescription;
        this.CommodityDescription = model.CommodityDescription;
        
        // Built from the same _model that the base constructor set. WriteBackValues later hands
        // that model back to it, so both view models write into one object.
        this.ExportDocumentsViewModel = new ExportDocumentsViewModel(this._model);
    }

    public DhlExpressGwsPaymentInfo PaymentInfo { get; set; }

    /// <summary>
    /// Kept for ExpressWorldwide and EconomySelect only; WriteBackProductSpecificValues stores null
    /// for ExpressDomestic.
    /// </summary>
    public string ExportTypeDescription { get; set; }

    /// <summary>
    /// Shown under a resource-based label and declared as required text through the validation
    /// attribute.
    /// </summary>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_CommodityDescription_Text))]
    [NotNullOrEmptyValidation]
    public string CommodityDescription { get; set; }
    
    public DhlExpressGwsProducts ExpressProduct
    {
        get => this._expressProduct;
        set
        {
            // The equality check keeps bindings from receiving change notifications when the same
            // product is set again.
            if (this._expressProduct != value)
            {
                this._expressProduct = value;
                this.RaisePropertyChanged(nameof(this.ExpressProduct));
            }
        }
    }

    public DhlExpressGwsTimes DeliveryTime { get; set; }

    public ExportDocumentsViewModel ExportDocumentsViewModel { get; set; }

    public decimal Weight { get; set; }

    public decimal MinWeight { get; set; }

    public bool AutoCalcWeight
    {
        get => this._autoCalcWeight;
        set
        {
            if (this._autoCalcWeight != value)
            {
                this._autoCalcWeight = value;
                this.RaisePropertyChanged(nameof(this.AutoCalcWeight));
            }
        }
    }

    public bool FixWeight { get; set; }
    
    public override string Title => CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Title_Text;

    public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_HotLinkUrl_Text;
    
    /// <summary>
    /// The setter stores any value, including zero or negatives; the minimum of 1 is only declared
    /// through the attribute for whatever validation reads it.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Height_Text))]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Height
    {
        get => this._height;
        set
        {
            if (value == this._height)
            {
                return;
            }

            this._height = value;
            this.RaisePropertyChanged(nameof(this.Height));
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Width_Text))]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Width
    {
        get => this._width;
        set
        {
            if (value == this._width)
            {
                return;
            }

            this._width = value;
            this.RaisePropertyChanged(nameof(this.Width));
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Length_Text))]
    [NumericMinValueValidation(typeof(decimal), MinValue = 1)]
    public decimal Length
    {
        get => this._length;
        set
        {
            if (value == this._length)
            {
                return;
            }

            this._length = value;
            this.RaisePropertyChanged(nameof(this.Length));
        }
    }

    /// <summary>
    /// All options are loaded regardless of product, but WriteBackValues keeps only those that
    /// apply to ExpressProduct and stores false for the rest.
    /// </summary>
    public bool EarlyDelivery8Am { get; set; }

    public bool EveningDelivery5To10Pm { get; set; }

    public bool DocumentLiability { get; set; }

    public bool DutiesAndTaxesPaid { get; set; }

    public bool NeutralDeliveryService { get; set; }

    public bool SaturdayDelivery { get; set; }

    public bool IsPaperlessTrade { get; set; }

    public bool GroupByReceiver { get; set; }

    public bool SundayHolidayDelivery { get; set; }

    public bool UseInsurance
    {
        get => this._insurance;
        set
        {
            if (value != this._insurance)
            {
                this._insurance = value;
                this.RaisePropertyChanged(nameof(this.UseInsurance));
            }
        }
    }

    /// <summary>
    /// Order matters: base values are written first, and the product-specific step runs last
    /// because for EconomySelect it overwrites the DeliveryTime written a few lines earlier.
    /// </summary>
    public override void WriteBackValues()
    {
        base.WriteBackValues();

        this._model.Weight = this.Weight;
        this._model.MinWeight = this.MinWeight;
        this._model.AutoCalcWeight = this.AutoCalcWeight;
        this._model.Height = this.Height;
        this._model.Width = this.Width;
        this._model.Length = this.Length;
        this._model.ExpressProduct = DhlExpressGwsProductsMapper.ToDb(this.ExpressProduct);
        this._model.DeliveryTime = DhlExpressGwsTimesMapper.ToDb(this.DeliveryTime);
        this._model.UseInsurance = this.UseInsurance;
        this._model.InsuranceValue = this.InsuranceValue;
        this._model.AutoCalcInsuranceValue = this.AutoCalcInsuranceValue;
        this._model.SaturdayDelivery = this.SaturdayDelivery;
        this._model.IsPaperlessTrade = this.IsPaperlessTrade;
        this._model.PaymentInfo = DhlExpressGwsPaymentInfoMapper.ToDb(this.PaymentInfo);
        this._model.IsDocuments = this.IsDocuments;
        // Derived from ExpressProduct, DeliveryTime and IsDocuments. It can throw for a delivery
        // time the chosen product does not accept, which stops the write-back at this point.
        this._model.ProductCode = this.GetProductCode();
        this._model.GroupByReceiver = this.GroupByReceiver;
        this._model.CommodityDescription = this.CommodityDescription;
        this.ExportDocumentsViewModel.WriteBackValues(this._model);
        // For an unrecognised product this throws ArgumentOutOfRangeException, even though
        // GetProductCode just returned an empty string for it.
        this.WriteBackProductSpecificValues(this.ExpressProduct, this._model);
    }

    /// <summary>
    /// Maps product, delivery time and the documents flag to a code string. For example,
    /// ExpressWorldwide with TenThirty and IsDocuments false gives "TDM", and ExpressDomestic with
    /// Nine gives "DOK" whatever IsDocuments is.
    /// </summary>
    private string GetProductCode()
    {
        // EconomySelect ignores DeliveryTime. ExpressDomestic accepts Ten but not TenThirty, and
        // ExpressWorldwide the reverse. An unlisted time throws ArgumentException whose message is
        // the literal text "DeliveryTime", and any other product yields an empty string.
        return this.ExpressProduct switch
        {
            DhlExpressGwsProducts.EconomySelect => this.IsDocuments ? "ESU" : "ESU/ESI",
            DhlExpressGwsProducts.ExpressDomestic => this.DeliveryTime switch
            {
                DhlExpressGwsTimes.None => "DOM",
                DhlExpressGwsTimes.Nine => "DOK",
                DhlExpressGwsTimes.Ten => "DOL",
                DhlExpressGwsTimes.Twelve => "DOT",
                _ => throw new ArgumentException(nameof(this.DeliveryTime))
            },
            DhlExpressGwsProducts.ExpressWorldwide => this.DeliveryTime switch
            {
                DhlExpressGwsTimes.None => this.IsDocuments ? "DOX" : "ECX/WPX",
                DhlExpressGwsTimes.Nine => this.IsDocuments ? "TDK" : "TDE",
                DhlExpressGwsTimes.TenThirty => this.IsDocuments ? "TDL" : "TDM",
                DhlExpressGwsTimes.Twelve => this.IsDocuments ? "TDT" : "TDY",
                _ => throw new ArgumentException(nameof(this.DeliveryTime))
            },
            _ => string.Empty
        };
    }
    
    /// <summary>
    /// Options that belong to other products are written as false or null, so values set while a
    /// different product was selected are not stored on the model.
    /// </summary>
    private void WriteBackProductSpecificValues(DhlExpressGwsProducts product, ICylatroShippingConfigurationModel model)
    {
        switch (product)
        {
            // Domestic keeps the delivery-time extras and clears the options used for
            // international shipping.
            case DhlExpressGwsProducts.ExpressDomestic:
                model.SundayHolidayDelivery = this.SundayHolidayDelivery;
                model.EarlyDelivery8Am = this.EarlyDelivery8Am;
                model.EveningDelivery5To10Pm = this.EveningDelivery5To10Pm;
                model.ExportTypeDescription = null;
                model.DocumentLiability = false;
                model.DutiesAndTaxesPaid = false;
                model.NeutralDeliveryService = false;
                break;
            // Worldwide keeps the international options and the export type and clears the
            // domestic delivery extras.
            case DhlExpressGwsProducts.ExpressWorldwide:
                model.DocumentLiability = this.DocumentLiability;
                model.DutiesAndTaxesPaid = this.DutiesAndTaxesPaid;
                model.NeutralDeliveryService = this.NeutralDeliveryService;
                model.ExportTypeDescription = this.ExportTypeDescription;
                model.SundayHolidayDelivery = false;
                model.EarlyDelivery8Am = false;
                model.EveningDelivery5To10Pm = false;
                break;
            // EconomySelect keeps duties and neutral delivery but always stores no document
            // liability and no delivery time.
            case DhlExpressGwsProducts.EconomySelect:
                model.DutiesAndTaxesPaid = this.DutiesAndTaxesPaid;
                model.NeutralDeliveryService = this.NeutralDeliveryService;
                model.DocumentLiability = false;
                // This replaces the DeliveryTime set earlier in WriteBackValues, so a time chosen
                // in the UI is never stored for EconomySelect.
                model.DeliveryTime = DhlExpressGwsTimesMapper.ToDb(DhlExpressGwsTimes.None);
                model.ExportTypeDescription = this.ExportTypeDescription;
                model.SundayHolidayDelivery = false;
                model.EarlyDelivery8Am = false;
                model.EveningDelivery5To10Pm = false;
                break;
            default:
                // Reached for any enum value not handled above, including undefined numeric values
                // cast to the enum.
                throw new ArgumentOutOfRangeException(nameof(this.ExpressProduct));
        }
    }

    public bool IsDocuments { get; set; }

    /// <summary>
    /// Written back as entered; this class does not compute it when AutoCalcInsuranceValue is set.
    /// </summary>
    public decimal InsuranceValue { get; set; }

    public bool AutoCalcInsuranceValue
    {
        get => this._autoCalcInsuranceValue;
        set
        {
            if (value != this._autoCalcInsuranceValue)
            {
                this._autoCalcInsuranceValue = value;
                this.RaisePropertyChanged(nameof(this.AutoCalcInsuranceValue));
            }
        }
    }
}
