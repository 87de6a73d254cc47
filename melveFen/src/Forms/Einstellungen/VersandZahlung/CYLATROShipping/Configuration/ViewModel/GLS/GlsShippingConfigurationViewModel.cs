using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS;

/// <summary>
///     ViewModel für die Konfiguration von GLS
/// </summary>
public class GlsShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
{
    private bool _autoCalcWeight;
    private bool _autoSelectShop;
    private readonly GlsDeliveryTimeConverter _deviveryTimeConverter;
    private readonly GlsSaturdayDeliveryTimeConverter _saturdayDeviveryTimeConverter;
    private bool _useIdentPin;
    private bool _useLimitedQuantity;
    private bool _usePlaceOfDeposit;
    private bool _useShopDelivery;
    private bool _useSignatureService;

    /// <summary>
    ///     GLS ShippingConfigurationViewModel Konstruktor
    /// </summary>
    /// <param name="model">Das übergebene ShippingConfigurationModel aus der Datenbank</param>
    /// <param name="possibleShipperAccounts">Die möglichen SlimShipper Zugangsdaten des Absenders</param>
    /// <param name="versandartName">Der übergebene Versandart Name</param>
    public GlsShippingConfigurationViewModel(
        ICylatroShippingConfigurationModel model,
        BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,
        string versandartName) : base(model, possibleShipperAccounts, versandartName)
    {
        _deviveryTimeConverter = new GlsDeliveryTimeConverter();
        _saturdayDeviveryTimeConverter = new GlsSaturdayDeliveryTimeConverter();

        // AutoCalcWeight is assigned through its setter, so FixWeight is notified as well; Weight
        // and MinWeight are stored regardless of which mode is active.
        AutoCalcWeight = model.AutoCalcWeight;
        Weight = model.Weight;
        MinWeight = model.MinWeight;
        LabelSize = GlsLabelSizesMapper.FromDb(model.GlsLabelSize);
        Comment = model.Comment;
        GroupByReceiver = model.GroupByReceiver;
        UseShopDelivery = model.UseShopDelivery;
        AutoSelectShop = model.AutoSelectShop;
        FlexDelivery = model.FlexDelivery;
        Guaranteed24Delivery = model.Guaranteed24Delivery;
        ShopId = model.ShopId;
        UsePlaceOfDeposit = model.UsePlaceOfDeposit;
        DepositDescription = model.DepositDescription;
        DepositContact = model.DepositContact;
        DepositPhone = model.DepositPhone;
        LimitedQuantityWeight = model.LimitedQuantityWeight;
        UseLimitedQuantity = model.UseLimitedQuantity;
        UseSignatureService = model.UseSignatureService;
        UseIdentPin = model.UseIdentPin;
        // These values are loaded even when the related service flag is off;
        // WriteBackIdentPinService blanks them on save in that case.
        IdentDateOfBirth = model.IdentDateOfBirth;
        IdentPin = model.IdentPin;
        CodReference = model.CodReference;
        Incoterms = GlsIncotermsMapper.FromDb(model.GlsIncoterms);
        PackageReference = model.PackageReference;
        PickAndReturn = model.PickAndReturn;
        // ShopReturn is read from the model independently of PickAndReturn, so the stored
        // value is kept on load.
        ShopReturn = model.ShopReturn;
        DropShipping = model.DropShipping;
        AddonLiability = model.AddonLiability;
        EnclosedReturnEnabled = model.EnclosedReturnEnabled;
        IsEnabledForReturn = model.IsEnabledForReturn;
        UseExpressParcel = model.UseExpressParcel;
        UseExpressParcelTimeDefiniteService = model.UseExpressParcelTimeDefiniteService;
        // The converter throws ArgumentOutOfRangeException for a stored delivery time it has no
        // arm for, which aborts construction of the whole view model.
        ExpressParcelTimeDefiniteService = _deviveryTimeConverter.Convert(model.ExpressParcelDeliveryTime);
        UseExpressParcelSaturdayService = model.UseExpressParcelSaturdayService;
        SaturdayExpressParcelService = _saturdayDeviveryTimeConverter.Convert(
            model.ExpressParcelSaturdayDeliveryTime);
    }

    /// <inheritdoc />
    public override string Title => CYLATROShippingResources.ShippingConfiguration_GlsShippingConfigurationViewModel_Title_Text;

    /// <inheritdoc />
    public override string HotLinkUrl =>
        CYLATROShippingResources.ShippingConfiguration_GlsShippingConfigurationViewModel_HotLinkUrl_Text;

    /// <summary>
    ///     Die ausgewählte Label-Größe
    /// </summary>
    public GlsLabelSizes LabelSize { get; set; }

    /// <summary>
    ///     Gibt an, ob die Pakete einer Sendung an einen Empfänger immer in einem Datensatz
    ///     gruppiert werden sollen. (Bei Single Parcel Klartextadressierung wird der Inhalt des Feldes
    ///     Weight als dynamisches Gewicht verarbeitet.) Singleparcel-Geschäftsversand nicht möglich.
    /// </summary>
    public bool GroupByReceiver { get; set; }

    /// <summary>
    ///     Kommentar für GLS
    /// </summary>
    public string Comment { get; set; }

    /// <summary>
    ///     Paketreferenz-String für GLS
    /// </summary>
    public string PackageReference { get; set; }

    /// <summary>
    ///     Versicherung für GLS
    /// </summary>
    /// <remarks>
    ///     Zusatzkosten 2,50€, max. Haftung für ein Paket: 1500,00€
    /// </remarks>
    public bool AddonLiability { get; set; }

    /// <summary>
    ///     Pick and Return für GLS
    /// </summary>
    public bool PickAndReturn { get; set; }

    /// <summary>
    ///     Setzt bzw. bekommt, ob ein Paket an eine GLS Filiale retourniert wird
    /// </summary>
    public bool ShopReturn { get; set; }

    /// <summary>
    ///     Setzt bzw. bekommt, ob die Beilage der Retourenschreiben aktiviert ist
    /// </summary>
    public bool EnclosedReturnEnabled { get; set; }

    /// <summary>
    ///     Vorinstallierter Filiallieferung ohne Adressermittlung
    /// </summary>
    /// <remarks>
    ///     Pflichtservice für die Zustellung der Pakete an eine GLS SHOP-Filiale.
    /// </remarks>
    public bool UseShopDelivery
    {
        get => _useShopDelivery;
        set
        {
            if (value == _useShopDelivery)
            {
                return;
            }

            _useShopDelivery = value;
            RaisePropertyChanged(nameof(UseShopDelivery));
        }
    }

    /// <summary>
    ///     Setzt bzw. bekommt, ob GLS als Retourenversender aktiviert ist
    /// </summary>
    public bool IsEnabledForReturn { get; set; }

    /// <summary>
    ///     Bei Aktivierung von Filiallieferungen wird nach der Eingabe der PLZ der für die Lieferung
    ///     passende Shop gesucht. Der Kunde kann diese Auswahl nicht beeinflussen. Die gefundene
    ///     Strassenbezeichnung und die Hausnummer werden für die Sendung gespeichert.
    /// </summary>
    public bool AutoSelectShop
    {
        get => _autoSelectShop;
        set
        {
            if (value == _autoSelectShop)
            {
                return;
            }

            _autoSelectShop = value;
            RaisePropertyChanged(nameof(AutoSelectShop));
        }
    }

    /// <summary>
    ///     Setzt bzw. bekommt die Filial ID für eine Filiallieferung
    /// </summary>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_ShopId_Text"
    )]
    [NotNullOrEmptyValidation]
    public string ShopId { get; set; }

    /// <summary>
    ///     Abstellgenehmigung zur Ablage des Paketes an einem sicheren Ort (ohne Unterschrift). Die Art der Ablage wird
    ///     von GLS bestimmt, die Angabe wird vom Empfänger erfasst. Als Anforderung erhält der Empfänger mit der Sendebenachrichtigung ein
    ///     Info-SMS.
    /// </summary>
    public bool UsePlaceOfDeposit
    {
        get => _usePlaceOfDeposit;
        set
        {
            if (value == _usePlaceOfDeposit)
            {
                return;
            }

            _usePlaceOfDeposit = value;
            RaisePropertyChanged(nameof(UsePlaceOfDeposit));
        }
    }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Ablageort
    /// </remarks>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_DepositDescription_Text"
    )]
    [NotNullOrEmptyValidation]
    public string DepositDescription { get; set; }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Ansprechpartner
    /// </remarks>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_DepositContact_Text"
    )]
    [NotNullOrEmptyValidation]
    public string DepositContact { get; set; }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Telefonnummer des Ansprechpartners
    /// </remarks>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_DepositPhone_Text"
    )]
    [NotNullOrEmptyValidation]
    public string DepositPhone { get; set; }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Die Stückgutsendung soll trotz bekanntem Gewicht wie eine Kleinsendung behandelt werden, z. B. eine Ware im
    ///     Einzelkarton.
    /// </remarks>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_LimitedQuantityWeight_Text"
    )]
    [NotNullOrEmptyValidation]
    public string LimitedQuantityWeight { get; set; }

    /// <summary>
    ///     Paket soll bis 24 Uhr garantiert zugestellt werden.
    /// </summary>
    /// <remarks>
    ///     Es handelt sich um die Richtzeit. (Garantie Paket bis 24 Uhr) Zusatzkosten 2,70 EUR
    /// </remarks>
    public bool Guaranteed24Delivery { get; set; }

    /// <summary>
    ///     Der Sendungsempfänger kann den Zustellgegenstand direkt telefonisch auslösen.
    /// </summary>
    public bool FlexDelivery { get; set; }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     IdentService:
    ///     Bei der Zustellung eines Paketes wird die Identnummer des Empfängers erfasst.
    ///     Der Fahrer zieht im Beisein des Empfängers einen 4- bis maximal 9-stelligen Ausweis und trägt die Nummer manuell ein.
    ///     Die Nummer muss Zahlen- oder Buchstabenkombinationen bis 9 Zeichen enthalten (z. B. Passnummer, Personalausweisnummer).
    ///     Sonderzeichen und Umlaute sind nicht erlaubt. Die Reservierung und Auslösung einer Zusatzleistung mit Unterschrift und
    ///     Ausweisnummer ist möglich. Die Daten werden nur auf Anfrage an das GLS System übergeben. Abstellgenehmigung und
    ///     Identnummer dürfen nicht gemeinsam auf einem Paket vorhanden sein.
    /// </remarks>
    public bool UseIdentPin
    {
        get => _useIdentPin;
        set
        {
            if (value == _useIdentPin)
            {
                return;
            }

            _useIdentPin = value;
            RaisePropertyChanged(nameof(UseIdentPin));
        }
    }

    /// <summary>
    ///     Gibt an, ob LimitedQuantityService ausgewählt ist
    /// </summary>
    /// <remarks>
    ///     Begrenzte Stückzahl
    /// </remarks>
    public bool UseLimitedQuantity
    {
        get => _useLimitedQuantity;
        set
        {
            if (value == _useLimitedQuantity)
            {
                return;
            }

            _useLimitedQuantity = value;
            RaisePropertyChanged(nameof(UseLimitedQuantity));
        }
    }

    /// <summary>
    ///     Unterschrift des Empfängers erforderlich
    /// </summary>
    public bool UseSignatureService
    {
        get => _useSignatureService;
        set
        {
            if (value == _useSignatureService)
            {
                return;
            }

            _useSignatureService = value;
            RaisePropertyChanged(nameof(UseSignatureService));
        }
    }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Ausweisnummer
    /// </remarks>
    [Display(
        ResourceType = typeof(CYLATROShippingResources),
        Name = "ShippingConfiguration_GlsShippingConfigurationViewModel_IdentPin_Text"
    )]
    [NotNullOrEmptyValidation]
    public string IdentPin { get; set; }

    /// <summary>
    ///     ShippingConfiguration description
    /// </summary>
    /// <remarks>
    ///     Geburtsdatum
    /// </remarks>
    public string IdentDateOfBirth { get; set; }

    /// <summary>
    ///     Nachnahmereferenz für GLS
    /// </summary>
    /// <remarks>
    ///     Verwendungszweck
    /// </remarks>
    public string CodReference { get; set; }

    /// <summary>
    ///     GLS Incoterms die verwendet werden sollen
    /// </summary>
    public GlsIncoterms Incoterms { get; set; }

    /// <summary>
    ///     Gibt an, ob das Gewicht automatisch ausgerechnet werden soll
    /// </summary>
    public bool AutoCalcWeight
    {
        get => _autoCalcWeight;
        set
        {
            // Returning early on an unchanged value keeps the FixWeight setter, which calls back
            // into this setter, from raising notifications twice.
            if (value.Equals(_autoCalcWeight))
            {
                return;
            }

            _autoCalcWeight = value;
            RaisePropertyChanged(nameof(AutoCalcWeight));
            RaisePropertyChanged(nameof(FixWeight));
        }
    }

    /// <summary>
    ///     Gibt an, ob (zusätzliche) eine Mindestgewicht verwendet werden soll
    /// </summary>
    public bool FixWeight
    {
        // FixWeight has no storage of its own; it is always the negation of AutoCalcWeight, so
        // either property can drive the same pair of radio options.
        get => !AutoCalcWeight;
        set
        {
            // Equal values mean nothing changes, because FixWeight true corresponds to
            // AutoCalcWeight false.
            if (!AutoCalcWeight == value)
            {
                return;
            }

            // Setting AutoCalcWeight already raises both notifications; the two raises below
            // repeat them, so each property is notified twice per change.
            AutoCalcWeight = !value;
            RaisePropertyChanged(nameof(FixWeight));
            RaisePropertyChanged(nameof(AutoCalcWeight));
        }
    }

    /// <summary>
    ///     Das zu benutzende Gewicht falls AutoCalcWeight deaktiviert ist
    /// </summary>
    public decimal Weight { get; set; }

    /// <summary>
    ///     Das zu benutzende Minimal-Gewicht falls AutoCalcWeight deaktiviert ist
    /// </summary>
    public decimal MinWeight { get; set; }

    /// <summary>
    ///     Gibt an, ob GLS ExpressParcel service benutzt werden soll
    /// </summary>
    public bool UseExpressParcel { get; set; }

    /// <summary>
    ///     Gibt an, ob GLS ExpressParcelTimeDefiniteService service benutzt werden soll
    /// </summary>
    public bool UseExpressParcelTimeDefiniteService { get; set; }

    /// <summary>
    ///     Der GLS ExpressParcelTimeDefiniteService Service
    /// </summary>
    public GlsDeliveryTime ExpressParcelTimeDefiniteService { get; set; }

    /// <summary>
    ///     Gibt an, ob GLS SaturdayExpressParcelService service benutzt werden soll
    /// </summary>
    public bool UseExpressParcelSaturdayService { get; set; }

    /// <summary>
    ///     Der GLS SaturdayExpressParcelService Service
    /// </summary>
    public GlsSaturdayDeliveryTime SaturdayExpressParcelService { get; set; }

    /// <inheritdoc />
    public override void WriteBackValues()
    {
        // The base class writes its shared fields first; the GLS-specific values follow and take
        // precedence for any field both set.
        base.WriteBackValues();
        _model.GlsLabelSize = GlsLabelSizesMapper.ToDb(LabelSize);
        _model.Comment = Comment;
        _model.GroupByReceiver = GroupByReceiver;
        _model.PackageReference = PackageReference;
        _model.FlexDelivery = FlexDelivery;
        _model.Guaranteed24Delivery = Guaranteed24Delivery;
        _model.CodReference = CodReference;
        _model.GlsIncoterms = GlsIncotermsMapper.ToDb(Incoterms);
        _model.AutoCalcWeight = AutoCalcWeight;
        _model.Weight = Weight;
        _model.MinWeight = MinWeight;
        _model.AddonLiability = AddonLiability;
        _model.IsEnabledForReturn = IsEnabledForReturn;
        // ShopReturn and PickAndReturn are written independently here, so the model can hold both
        // true or both false if the view changes only one of them.
        _model.ShopReturn = ShopReturn;
        _model.PickAndReturn = PickAndReturn;
        _model.EnclosedReturnEnabled = EnclosedReturnEnabled;
        // The dependent services run last; each one clears its detail fields when its flag is off,
        // so disabled options never leave stale text in the model.
        WriteBackShopDelivery();
        WriteBackDepositService();
        WriteBackIdentPinService();
        WriteBackExpressParcel();
        WriteBackLimitedQuantityService();
        WriteBackignatureService();
    }

    private void WriteBackExpressParcel()
    {
        _model.UseExpressParcel = UseExpressParcel;
        _model.UseExpressParcelTimeDefiniteService = UseExpressParcelTimeDefiniteService;
        // ConvertBack throws for an enum value without an arm, so an unmapped selection fails the
        // save partway through, after the earlier fields have already been written to _model.
        _model.ExpressParcelDeliveryTime = _deviveryTimeConverter.ConvertBack(
            ExpressParcelTimeDefiniteService);
        _model.UseExpressParcelSaturdayService = UseExpressParcelSaturdayService;
        _model.ExpressParcelSaturdayDeliveryTime =
            _saturdayDeviveryTimeConverter.ConvertBack(SaturdayExpressParcelService);
    }

    private void WriteBackShopDelivery()
    {
        _model.UseShopDelivery = UseShopDelivery;
        if (UseShopDelivery)
        {
            _model.AutoSelectShop = AutoSelectShop;
            // With automatic shop selection the stored ShopId is left as it was rather than
            // overwritten, so an older manual id survives in the model.
            if (!AutoSelectShop)
            {
                _model.ShopId = ShopId;
            }
        }
        else
        {
            // Turning shop delivery off resets both the automatic selection and the id, so
            // re-enabling it later starts from an empty shop.
            _model.AutoSelectShop = false;
            _model.ShopId = string.Empty;
        }
    }

    private void WriteBackIdentPinService()
    {
        _model.UseIdentPin = UseIdentPin;
        // The PIN and date of birth are stored only while the ident service is active; otherwise
        // both are blanked to an empty string rather than null.
        if (UseIdentPin)
        {
            _model.IdentPin = IdentPin;
            _model.IdentDateOfBirth = IdentDateOfBirth;
        }
        else
        {
            _model.IdentPin = string.Empty;
            _model.IdentDateOfBirth = string.Empty;
        }
    }

    private void WriteBackDepositService()
    {
        _model.UsePlaceOfDeposit = UsePlaceOfDeposit;
        // All three deposit fields are either written together or cleared together, keeping them
        // consistent with the UsePlaceOfDeposit flag.
        if (UsePlaceOfDeposit)
        {
            _model.DepositDescription = DepositDescription;
            _model.DepositContact = DepositContact;
            _model.DepositPhone = DepositPhone;
        }
        else
        {
            _model.DepositDescription = string.Empty;
            _model.DepositContact = string.Empty;
            _model.DepositPhone = string.Empty;
        }
    }

    private void WriteBackLimitedQuantityService()
    {
        _model.UseLimitedQuantity = UseLimitedQuantity;
        // The weight text is stored only while the limited-quantity service is on; otherwise an
        // empty string replaces it.
        if (UseLimitedQuantity)
        {
            _model.LimitedQuantityWeight = LimitedQuantityWeight;
        }
        else
        {
            _model.LimitedQuantityWeight = string.Empty;
        }
    }

    private void WriteBackignatureService()
    {
        // Unlike the other services, the signature service has no detail fields, so only the flag
        // is written.
        _model.UseSignatureService = UseSignatureService;
    }
}
