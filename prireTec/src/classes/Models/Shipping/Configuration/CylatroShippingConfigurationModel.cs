/*
 * Keeps every setting of one shipping method as a text value under a text key in Werte, and lays
 * typed properties for many carrier interfaces over that single dictionary. Each property uses its
 * own name as key and converts through the private Get and Set helpers with the invariant culture,
 * so a missing or unreadable entry becomes a fixed default rather than an error. Account and
 * provider properties store only a numeric key and load the object from the database on first
 * read, caching it in a private field. kVersandArt lives outside Werte and changes only through
 * the constructor or UpdateVersandArt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.DHLExpress;
using prireTec.classes.Models.Shipping.Enum.DHLShared;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;
using prireTec.classes.Models.Shipping.Enum.DPD;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;
using prireTec.classes.Models.Shipping.Enum.DhlGkvApi4;
using prireTec.classes.Models.Shipping.Enum.DhlExpressGws;
using DhlGkvApi3 = prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;
using prireTec.classes.Models.Shipping.Enum.ParcelOne;
using prireTec.classes.Models.Shipping.Enum.Rosy;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments.PostAt;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments;
using prireTec.classes.Models.Shipping.Enum.GLS;
using prireTec.classes.Models.Shipping.Enum.Hermes;
using prireTec.classes.Models.Shipping.Enum.PostAT;
using prireTec.classes.Models.Shipping.Enum.Shared;
using prireTec.classes.Models.Shipping.Enum.UPS;
using prireTec.classes.Models.Shipping.Enum.InternetmarkeV2;
using DbInternetmarkeLabelTypes = prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Einstellungen einer Versandart als Schlüssel und Wert, je eine Zeile in tVersandschnittstellenkonfiguration;
    /// jede Einstellung steht unter dem Namen ihrer Eigenschaft.
    /// </summary>
    public class CylatroShippingConfigurationModel : ICylatroShippingConfigurationModel, IInternetmarkeV2Properties, IDhlExpressProperties, IHermesHsiProperties, IHermesProperties,
        IPostAtProperties, IPostAtExportDocumentSettings, IExportDocumentSettings, IReturnServiceAccount, ICodProperties, IBulkfreightProperties,
        IWeightProperties, IExportTypeDescriptionProperties, IExportDocumentPositionCombinedProperties, IUpsProperties, IDpdMetaProperties, IExportMrnProperties, IParcelOneProperties, IDhlGkvApi4Properties, IRosyProperties,
        IDhlGkvApi3Properties, IEnclosedReturn, IDhlVersendenProperties
    {
        /// <summary>
        /// Cache for ShippingServiceProviderType, filled by the getter from the stored key or
        /// directly by the setter. A direct write to Werte["kShippingServiceProvider"] does not
        /// clear it, so after such a write the getter still returns the object loaded earlier.
        /// </summary>
        private IShippingServiceProviderModel _shippingServiceProvider;
        /// <summary>
        /// Cache for ShipperAccount; only the property setter keeps it in step with
        /// Werte["kShipperAccount"], and a direct write to that key leaves an already loaded
        /// account in place.
        /// </summary>
        private ICylatroShipperAccountModel _shipperAccount;
        /// <summary>
        /// Cache for ReturnServiceShipperAccount, kept beside the key "ReturnServiceShipperAccount"
        /// by the property setter.
        /// </summary>
        private ICylatroShipperAccountModel _returnServiceShipperAccount;
        /// <summary>
        /// Cache for TrackingServiceAccount, kept beside the key "TrackingServiceAccount" by the
        /// property setter.
        /// </summary>
        private ICylatroShipperAccountModel _trackingServiceAccount;

        /// <summary>
        /// Werte starts empty, so until entries are added every property returns its default:
        /// false, 0, null, -1 for the EKP ids, the member with value 2500 for the two DHL insurance
        /// types, and DateTime.MinValue for ExpressTime.
        /// </summary>
        public CylatroShippingConfigurationModel(int kVersandArt)
        {
            this.kVersandArt = kVersandArt;
        }

        /// <summary>
        /// Not held in Werte, unlike VersandartName; the private setter leaves UpdateVersandArt as
        /// the only way to change it after construction.
        /// </summary>
        public int kVersandArt { get; private set; }

        /// <summary>Der Name der Versandart, mit den Einstellungen gespeichert.</summary>
        public string VersandartName
        {
            // Returns null both when the key is missing and when it was stored as null.
            get { return Werte.TryGetValue(nameof(VersandartName), out string cName) ? cName : null; }
            // Setting null keeps the key with a null value rather than removing it; every reader
            // that goes through GetString treats that the same as a missing entry.
            set { Werte[nameof(VersandartName)] = value; }
        }

        /// <summary>Die Werte unter ihrem Schlüssel (cKey).</summary>
        public IDictionary<string, string> Werte { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Der Versanddienstleister, gespeichert als kShippingServiceProvider (Shipping.tShippingServiceProvider).</summary>
        public IShippingServiceProviderModel ShippingServiceProviderType
        {
            get
            {
                // The pattern needs the stored text to parse as an int and be above zero: "17"
                // loads provider 17, while "0", "-1", "abc" or no entry skip the lookup and return
                // whatever is cached. A load is tried only while the cache is still empty.
                if (_shippingServiceProvider == null && GetInt("kShippingServiceProvider") is int kShippingServiceProvider and > 0)
                {
                    var oVersanddienstleister = new cylatroShippingserviceprovider();
                    // When fillFromDB finds nothing the cache stays null, so each later read
                    // queries the database again.
                    _shippingServiceProvider = oVersanddienstleister.fillFromDB(kShippingServiceProvider) ? oVersanddienstleister : null;
                }
                return _shippingServiceProvider;
            }
            set
            {
                _shippingServiceProvider = value;
                // Stores the provider's key, not the object, under the literal
                // "kShippingServiceProvider" rather than the property name; null stores null,
                // which GetInt then reads as missing.
                Werte["kShippingServiceProvider"] = value?.kShippingServiceProvider.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Das Konto, gespeichert als kShipperAccount (tShipperAccount).</summary>
        public ICylatroShipperAccountModel ShipperAccount
        {
            get
            {
                // Same rule as the provider: only a positive stored key such as "5" triggers
                // fillFromDB, and only while no account is cached.
                if (_shipperAccount == null && GetInt("kShipperAccount") is int kShipperAccount and > 0)
                {
                    var oKonto = new cylatroShipperaccount();
                    // A failed load leaves null in the cache, so the database is asked again on
                    // the next read.
                    _shipperAccount = oKonto.fillFromDB(kShipperAccount) ? oKonto : null;
                }
                return _shipperAccount;
            }
            set
            {
                _shipperAccount = value;
                // Writes Id as invariant text under "kShipperAccount"; null stores null and clears
                // the cache, so the getter then returns null.
                Werte["kShipperAccount"] = value?.Id.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Every key from here on comes from nameof, so renaming a property changes the key it
        /// reads and writes, and values stored under the old name are no longer found. Flags are
        /// written by SetBool and read by GetBool, so a missing or unreadable entry reads as false.
        /// </summary>
        public bool ShrinkAddressValues { get => GetBool(nameof(ShrinkAddressValues)); set => SetBool(nameof(ShrinkAddressValues), value); }

        /// <summary>
        /// Text settings are stored exactly as given, including null, and read back unchanged;
        /// nothing here trims, limits or checks them.
        /// </summary>
        public string Reference { get => GetString(nameof(Reference)); set => Werte[nameof(Reference)] = value; }

        public string Reference2 { get => GetString(nameof(Reference2)); set => Werte[nameof(Reference2)] = value; }

        /// <summary>
        /// Its own key, separate from Reference and Reference2, so setting one leaves the others
        /// unchanged.
        /// </summary>
        public string DhlGkvApi4CostCenter { get => GetString(nameof(DhlGkvApi4CostCenter)); set => Werte[nameof(DhlGkvApi4CostCenter)] = value; }

        public bool PrintErrorLabel { get => GetBool(nameof(PrintErrorLabel)); set => SetBool(nameof(PrintErrorLabel), value); }

        /// <summary>
        /// DoNotSendCustomerData and DoNotSendShipperData further down are two separate keys.
        /// </summary>
        public bool DoNotSendCustomerData { get => GetBool(nameof(DoNotSendCustomerData)); set => SetBool(nameof(DoNotSendCustomerData), value); }

        public bool DropShipping { get => GetBool(nameof(DropShipping)); set => SetBool(nameof(DropShipping), value); }

        public bool IsEnabledForReturn { get => GetBool(nameof(IsEnabledForReturn)); set => SetBool(nameof(IsEnabledForReturn), value); }

        public DbInternetmarkeLabelTypes EFilialeLabelType
        {
            // Enum settings are stored as their number; a missing or non-numeric entry becomes 0
            // cast to the enum whether or not 0 names a member, and a stored number such as "7" is
            // cast without a range check.
            get => (DbInternetmarkeLabelTypes)(GetInt(nameof(EFilialeLabelType)) ?? 0);
            // Because the number is written, stored rows depend on the enum's numeric values:
            // renumbering a member changes the meaning of rows already saved.
            set => Werte[nameof(EFilialeLabelType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// These Einschreiben and surcharge flags and the InternetmarkeV2 flags below use separate
        /// keys, so setting one family leaves the other unchanged.
        /// </summary>
        public bool EinschreibenNormal { get => GetBool(nameof(EinschreibenNormal)); set => SetBool(nameof(EinschreibenNormal), value); }

        public bool EinschreibenEinwurf { get => GetBool(nameof(EinschreibenEinwurf)); set => SetBool(nameof(EinschreibenEinwurf), value); }

        public bool EinschreibenRueckschein { get => GetBool(nameof(EinschreibenRueckschein)); set => SetBool(nameof(EinschreibenRueckschein), value); }

        public bool ZusaetzlichesEntgeltMaxibrief { get => GetBool(nameof(ZusaetzlichesEntgeltMaxibrief)); set => SetBool(nameof(ZusaetzlichesEntgeltMaxibrief), value); }

        public bool Warensendung2000Gewichtszuschlag { get => GetBool(nameof(Warensendung2000Gewichtszuschlag)); set => SetBool(nameof(Warensendung2000Gewichtszuschlag), value); }

        public InternetmarkeV2LabelTypes InternetmarkeV2EFilialeLabelType
        {
            // Kept under its own key, independent of EFilialeLabelType, though both read as 0 when
            // nothing is stored.
            get => (InternetmarkeV2LabelTypes)(GetInt(nameof(InternetmarkeV2EFilialeLabelType)) ?? 0);
            set => Werte[nameof(InternetmarkeV2EFilialeLabelType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Mirrors EinschreibenNormal under a key with the InternetmarkeV2 prefix; the two are
        /// never copied into each other here.
        /// </summary>
        public bool InternetmarkeV2EinschreibenNormal { get => GetBool(nameof(InternetmarkeV2EinschreibenNormal)); set => SetBool(nameof(InternetmarkeV2EinschreibenNormal), value); }

        public bool InternetmarkeV2EinschreibenEinwurf { get => GetBool(nameof(InternetmarkeV2EinschreibenEinwurf)); set => SetBool(nameof(InternetmarkeV2EinschreibenEinwurf), value); }

        public bool InternetmarkeV2EinschreibenRueckschein { get => GetBool(nameof(InternetmarkeV2EinschreibenRueckschein)); set => SetBool(nameof(InternetmarkeV2EinschreibenRueckschein), value); }

        public bool InternetmarkeV2ZusaetzlichesEntgeltMaxibrief { get => GetBool(nameof(InternetmarkeV2ZusaetzlichesEntgeltMaxibrief)); set => SetBool(nameof(InternetmarkeV2ZusaetzlichesEntgeltMaxibrief), value); }

        public bool InternetmarkeV2Warensendung2000Gewichtszuschlag { get => GetBool(nameof(InternetmarkeV2Warensendung2000Gewichtszuschlag)); set => SetBool(nameof(InternetmarkeV2Warensendung2000Gewichtszuschlag), value); }

        public bool AdressValidation { get => GetBool(nameof(AdressValidation)); set => SetBool(nameof(AdressValidation), value); }

        public bool AutoCalcWeight { get => GetBool(nameof(AutoCalcWeight)); set => SetBool(nameof(AutoCalcWeight), value); }

        public bool Bulkfreight { get => GetBool(nameof(Bulkfreight)); set => SetBool(nameof(Bulkfreight), value); }

        /// <summary>
        /// Dimensions are written and read with the invariant culture, so 12.5 is stored as "12.5"
        /// whatever the machine's culture; a missing or unreadable entry reads as 0.
        /// </summary>
        public decimal Height { get => GetDecimal(nameof(Height)); set => SetDecimal(nameof(Height), value); }

        public decimal Length { get => GetDecimal(nameof(Length)); set => SetDecimal(nameof(Length), value); }

        public decimal Width { get => GetDecimal(nameof(Width)); set => SetDecimal(nameof(Width), value); }

        /// <summary>
        /// Weight and MinWeight are independent keys, each read as 0 when absent.
        /// </summary>
        public decimal Weight { get => GetDecimal(nameof(Weight)); set => SetDecimal(nameof(Weight), value); }

        public decimal MinWeight { get => GetDecimal(nameof(MinWeight)); set => SetDecimal(nameof(MinWeight), value); }

        public bool UseEMailNotification { get => GetBool(nameof(UseEMailNotification)); set => SetBool(nameof(UseEMailNotification), value); }

        public string EMailNotificationText { get => GetString(nameof(EMailNotificationText)); set => Werte[nameof(EMailNotificationText)] = value; }

        public CodAmountDistributionType CodAmountDistributionType
        {
            // CodAmountDistributionType, DpdMetaCodDistributionType, DhlGkvApi4CodDistributionType
            // and CodDistributionType share one enum type but each has its own key, so one
            // carrier's choice does not change another's.
            get => (CodAmountDistributionType)(GetInt(nameof(CodAmountDistributionType)) ?? 0);
            set => Werte[nameof(CodAmountDistributionType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// CodReference and CodReference2 are free text stored as given; null reads back as null.
        /// </summary>
        public string CodReference { get => GetString(nameof(CodReference)); set => Werte[nameof(CodReference)] = value; }

        public string CodReference2 { get => GetString(nameof(CodReference2)); set => Werte[nameof(CodReference2)] = value; }

        public DhlExpressTypes DhlExpressType
        {
            // DhlExpressType and ExpressProduct further down are separate keys with separate enum
            // types.
            get => (DhlExpressTypes)(GetInt(nameof(DhlExpressType)) ?? 0);
            set => Werte[nameof(DhlExpressType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Die Zustellzeit steht im Format "o"; ohne Zeile ist sie leer (DateTime.MinValue).</summary>
        public DateTime ExpressTime
        {
            // TryParse with RoundtripKind restores the Kind that the "o" format wrote, so a UTC
            // value stays UTC instead of being shifted to local time; a missing or unreadable
            // entry gives DateTime.MinValue.
            get => DateTime.TryParse(GetString(nameof(ExpressTime)), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime dWert) ? dWert : DateTime.MinValue;
            // Always writes a string, so setting DateTime.MinValue stores it as text, and it reads
            // back as MinValue, the same as no entry.
            set => Werte[nameof(ExpressTime)] = value.ToString("o", CultureInfo.InvariantCulture);
        }

        /// <summary>Das Retourenkonto, gespeichert mit seinem Schlüssel (tShipperAccount).</summary>
        public ICylatroShipperAccountModel ReturnServiceShipperAccount
        {
            get
            {
                // Unlike ShipperAccount the key is the property name
                // "ReturnServiceShipperAccount"; a positive stored id triggers one database load
                // while the cache is empty, and a failed load is retried on the next read.
                if (_returnServiceShipperAccount == null && GetInt(nameof(ReturnServiceShipperAccount)) is int kShipperAccount and > 0)
                {
                    var oKonto = new cylatroShipperaccount();
                    _returnServiceShipperAccount = oKonto.fillFromDB(kShipperAccount) ? oKonto : null;
                }
                return _returnServiceShipperAccount;
            }
            set
            {
                _returnServiceShipperAccount = value;
                // Stores only the account's Id as text; null clears both the cache and the stored
                // id, so the getter then returns null.
                Werte[nameof(ReturnServiceShipperAccount)] = value?.Id.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// NoNeighbourhoodDelivery, NoNeighbourDelivery and DhlGkvApi4NoNeighbourDelivery are three
        /// distinct keys.
        /// </summary>
        public bool NoNeighbourhoodDelivery { get => GetBool(nameof(NoNeighbourhoodDelivery)); set => SetBool(nameof(NoNeighbourhoodDelivery), value); }

        public bool UseSmsNotification { get => GetBool(nameof(UseSmsNotification)); set => SetBool(nameof(UseSmsNotification), value); }

        /// <summary>
        /// EnclosedReturnEnabled, EnclosedReturns and ParcelOneEnclosedReturn are separate keys;
        /// none of them is derived from another here.
        /// </summary>
        public bool EnclosedReturnEnabled { get => GetBool(nameof(EnclosedReturnEnabled)); set => SetBool(nameof(EnclosedReturnEnabled), value); }

        public HermesHsiSizeTypes HermesHsiSizeType
        {
            // HermesHsiSizeType and HermesSizeType further down are stored under separate keys.
            get => (HermesHsiSizeTypes)(GetInt(nameof(HermesHsiSizeType)) ?? 0);
            set => Werte[nameof(HermesHsiSizeType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool IsExpress { get => GetBool(nameof(IsExpress)); set => SetBool(nameof(IsExpress), value); }

        public bool DangerousGoods { get => GetBool(nameof(DangerousGoods)); set => SetBool(nameof(DangerousGoods), value); }

        public bool CompactParcel { get => GetBool(nameof(CompactParcel)); set => SetBool(nameof(CompactParcel), value); }

        public bool EveningDelivery { get => GetBool(nameof(EveningDelivery)); set => SetBool(nameof(EveningDelivery), value); }

        public bool IsDigitalSalesCustomer { get => GetBool(nameof(IsDigitalSalesCustomer)); set => SetBool(nameof(IsDigitalSalesCustomer), value); }

        /// <summary>
        /// BeilegeReturnReference1 and 2, EnclosedReturnReference,
        /// DhlGkvApi4EnclosedReturnReference and RosyBeilegeReturnReference are all distinct keys.
        /// </summary>
        public string BeilegeReturnReference1 { get => GetString(nameof(BeilegeReturnReference1)); set => Werte[nameof(BeilegeReturnReference1)] = value; }

        public string BeilegeReturnReference2 { get => GetString(nameof(BeilegeReturnReference2)); set => Werte[nameof(BeilegeReturnReference2)] = value; }

        public GlsLabelSizes GlsLabelSize
        {
            // GlsLabelSize, LabelSize and DpdMetaLabelSize are separate keys, each read as 0 when
            // absent.
            get => (GlsLabelSizes)(GetInt(nameof(GlsLabelSize)) ?? 0);
            set => Werte[nameof(GlsLabelSize)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Comment and Comments further down differ in spelling, so even with case-insensitive
        /// lookup they are two keys.
        /// </summary>
        public string Comment { get => GetString(nameof(Comment)); set => Werte[nameof(Comment)] = value; }

        public bool GroupByReceiver { get => GetBool(nameof(GroupByReceiver)); set => SetBool(nameof(GroupByReceiver), value); }

        public string PackageReference { get => GetString(nameof(PackageReference)); set => Werte[nameof(PackageReference)] = value; }

        public bool FlexDelivery { get => GetBool(nameof(FlexDelivery)); set => SetBool(nameof(FlexDelivery), value); }

        public bool Guaranteed24Delivery { get => GetBool(nameof(Guaranteed24Delivery)); set => SetBool(nameof(Guaranteed24Delivery), value); }

        public GlsIncoterms GlsIncoterms
        {
            // Stored as the enum's number and read as 0 when absent, like the other enum settings.
            get => (GlsIncoterms)(GetInt(nameof(GlsIncoterms)) ?? 0);
            set => Werte[nameof(GlsIncoterms)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool AddonLiability { get => GetBool(nameof(AddonLiability)); set => SetBool(nameof(AddonLiability), value); }

        public bool PickAndReturn { get => GetBool(nameof(PickAndReturn)); set => SetBool(nameof(PickAndReturn), value); }

        public bool ShopReturn { get => GetBool(nameof(ShopReturn)); set => SetBool(nameof(ShopReturn), value); }

        public bool UseShopDelivery { get => GetBool(nameof(UseShopDelivery)); set => SetBool(nameof(UseShopDelivery), value); }

        public bool AutoSelectShop { get => GetBool(nameof(AutoSelectShop)); set => SetBool(nameof(AutoSelectShop), value); }

        public string ShopId { get => GetString(nameof(ShopId)); set => Werte[nameof(ShopId)] = value; }

        public bool UsePlaceOfDeposit { get => GetBool(nameof(UsePlaceOfDeposit)); set => SetBool(nameof(UsePlaceOfDeposit), value); }

        public string DepositDescription { get => GetString(nameof(DepositDescription)); set => Werte[nameof(DepositDescription)] = value; }

        public string DepositContact { get => GetString(nameof(DepositContact)); set => Werte[nameof(DepositContact)] = value; }

        public string DepositPhone { get => GetString(nameof(DepositPhone)); set => Werte[nameof(DepositPhone)] = value; }

        public bool UseLimitedQuantity { get => GetBool(nameof(UseLimitedQuantity)); set => SetBool(nameof(UseLimitedQuantity), value); }

        /// <summary>
        /// Kept as text, unlike the decimal Weight, so it is neither parsed nor converted by
        /// culture.
        /// </summary>
        public string LimitedQuantityWeight { get => GetString(nameof(LimitedQuantityWeight)); set => Werte[nameof(LimitedQuantityWeight)] = value; }

        public bool UseSignatureService { get => GetBool(nameof(UseSignatureService)); set => SetBool(nameof(UseSignatureService), value); }

        public bool UseIdentPin { get => GetBool(nameof(UseIdentPin)); set => SetBool(nameof(UseIdentPin), value); }

        public string IdentPin { get => GetString(nameof(IdentPin)); set => Werte[nameof(IdentPin)] = value; }

        /// <summary>
        /// Stored as plain text and not parsed as a date, unlike ExpressTime.
        /// </summary>
        public string IdentDateOfBirth { get => GetString(nameof(IdentDateOfBirth)); set => Werte[nameof(IdentDateOfBirth)] = value; }

        public bool UseExpressParcel { get => GetBool(nameof(UseExpressParcel)); set => SetBool(nameof(UseExpressParcel), value); }

        public bool UseExpressParcelTimeDefiniteService { get => GetBool(nameof(UseExpressParcelTimeDefiniteService)); set => SetBool(nameof(UseExpressParcelTimeDefiniteService), value); }

        public GlsDeliveryTime ExpressParcelDeliveryTime
        {
            // ExpressParcelDeliveryTime and ExpressParcelSaturdayDeliveryTime below are two keys
            // with different enum types.
            get => (GlsDeliveryTime)(GetInt(nameof(ExpressParcelDeliveryTime)) ?? 0);
            set => Werte[nameof(ExpressParcelDeliveryTime)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool UseExpressParcelSaturdayService { get => GetBool(nameof(UseExpressParcelSaturdayService)); set => SetBool(nameof(UseExpressParcelSaturdayService), value); }

        public GlsSaturdayDeliveryTime ExpressParcelSaturdayDeliveryTime
        {
            get => (GlsSaturdayDeliveryTime)(GetInt(nameof(ExpressParcelSaturdayDeliveryTime)) ?? 0);
            set => Werte[nameof(ExpressParcelSaturdayDeliveryTime)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DhlInsuranceTypes InsuranceType
        {
            // Stored as the enum's number under "InsuranceType"; the explicit
            // IDhlVersendenProperties member below reads and writes the same entry.
            get => (DhlInsuranceTypes)(GetInt(nameof(InsuranceType)) ?? 0);
            set => Werte[nameof(InsuranceType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>DHL Versenden liest und schreibt die Versicherung als Zahl; gespeichert ist dieselbe Zahl.</summary>
        int IDhlVersendenProperties.InsuranceType
        {
            // Code that reaches this model through IDhlVersendenProperties sees the plain number:
            // a stored "2" reads as 2 there and as (DhlInsuranceTypes)2 through the public
            // property.
            get => (int)InsuranceType;
            // Goes through the public setter, so any int, defined member or not, is stored as
            // given under the same key.
            set => InsuranceType = (DhlInsuranceTypes)value;
        }

        public bool UsePersonally { get => GetBool(nameof(UsePersonally)); set => SetBool(nameof(UsePersonally), value); }

        public bool UseReturnReceipe { get => GetBool(nameof(UseReturnReceipe)); set => SetBool(nameof(UseReturnReceipe), value); }

        public DHLVersendenShipmentHandlingType DHLVersendenShipmentHandlingType
        {
            get => (DHLVersendenShipmentHandlingType)(GetInt(nameof(DHLVersendenShipmentHandlingType)) ?? 0);
            // Stored as the enum's number; DHLVersendenDeliveryTimeFrameType and
            // DHLVersendenEndorsmentType below follow the same rule under their own keys.
            set => Werte[nameof(DHLVersendenShipmentHandlingType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DHLVersendenDeliveryTimeFrameType DHLVersendenDeliveryTimeFrameType
        {
            get => (DHLVersendenDeliveryTimeFrameType)(GetInt(nameof(DHLVersendenDeliveryTimeFrameType)) ?? 0);
            set => Werte[nameof(DHLVersendenDeliveryTimeFrameType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DHLVersendenEndorsmentType DHLVersendenEndorsmentType
        {
            get => (DHLVersendenEndorsmentType)(GetInt(nameof(DHLVersendenEndorsmentType)) ?? 0);
            set => Werte[nameof(DHLVersendenEndorsmentType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public int DaysFromNow
        {
            // A missing or unreadable entry reads as 0; negative values are stored and returned
            // unchanged.
            get => GetInt(nameof(DaysFromNow)) ?? 0;
            set => Werte[nameof(DaysFromNow)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public bool UseMinimumAge { get => GetBool(nameof(UseMinimumAge)); set => SetBool(nameof(UseMinimumAge), value); }

        public int MinimumAge
        {
            // MinimumAge (a plain number), MinAge (the API 3 enum) and DhlGkvApi4MinAge are
            // separate keys; this one reads 0 when absent.
            get => GetInt(nameof(MinimumAge)) ?? 0;
            set => Werte[nameof(MinimumAge)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public bool CreateExportDocuments { get => GetBool(nameof(CreateExportDocuments)); set => SetBool(nameof(CreateExportDocuments), value); }

        /// <summary>Das Konto der Sendungsverfolgung, gespeichert mit seinem Schlüssel (tShipperAccount).</summary>
        public ICylatroShipperAccountModel TrackingServiceAccount
        {
            get
            {
                // Keyed by the property name like the return account; only a positive stored id is
                // looked up, and only while nothing is cached.
                if (_trackingServiceAccount == null && GetInt(nameof(TrackingServiceAccount)) is int kShipperAccount and > 0)
                {
                    var oKonto = new cylatroShipperaccount();
                    _trackingServiceAccount = oKonto.fillFromDB(kShipperAccount) ? oKonto : null;
                }
                return _trackingServiceAccount;
            }
            set
            {
                _trackingServiceAccount = value;
                // Stores only the Id; null clears the cache and the stored id together.
                Werte[nameof(TrackingServiceAccount)] = value?.Id.ToString(CultureInfo.InvariantCulture);
            }
        }

        public string ReturnPortalId { get => GetString(nameof(ReturnPortalId)); set => Werte[nameof(ReturnPortalId)] = value; }

        public string ReturnReceiverId { get => GetString(nameof(ReturnReceiverId)); set => Werte[nameof(ReturnReceiverId)] = value; }

        public ExportDocumentExportTypes ExportType
        {
            // Stored as the enum's number; ExportTypeDescription next to it is free text under its
            // own key.
            get => (ExportDocumentExportTypes)(GetInt(nameof(ExportType)) ?? 0);
            set => Werte[nameof(ExportType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string ExportTypeDescription { get => GetString(nameof(ExportTypeDescription)); set => Werte[nameof(ExportTypeDescription)] = value; }

        public ExportDocumentTermsOfTrade TermsOfTrade
        {
            // Read as 0 when absent, which may or may not be a defined member of
            // ExportDocumentTermsOfTrade.
            get => (ExportDocumentTermsOfTrade)(GetInt(nameof(TermsOfTrade)) ?? 0);
            set => Werte[nameof(TermsOfTrade)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool WithElectronicExportNotification { get => GetBool(nameof(WithElectronicExportNotification)); set => SetBool(nameof(WithElectronicExportNotification), value); }

        public bool UseDefaultExportLanguage { get => GetBool(nameof(UseDefaultExportLanguage)); set => SetBool(nameof(UseDefaultExportLanguage), value); }

        public bool ShrinkArticleDescription { get => GetBool(nameof(ShrinkArticleDescription)); set => SetBool(nameof(ShrinkArticleDescription), value); }

        public string GroupedPositionText { get => GetString(nameof(GroupedPositionText)); set => Werte[nameof(GroupedPositionText)] = value; }

        public ExportDocumentInvoiceTypes InvoiceType
        {
            // Stored as the enum's number and read as 0 when absent.
            get => (ExportDocumentInvoiceTypes)(GetInt(nameof(InvoiceType)) ?? 0);
            set => Werte[nameof(InvoiceType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool ShrinkTaricCode { get => GetBool(nameof(ShrinkTaricCode)); set => SetBool(nameof(ShrinkTaricCode), value); }

        public HermesSizeTypes HermesSizeType
        {
            // Distinct from HermesHsiSizeType; both are stored as numbers.
            get => (HermesSizeTypes)(GetInt(nameof(HermesSizeType)) ?? 0);
            set => Werte[nameof(HermesSizeType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdExpressTypes DpdExpressType
        {
            // DpdExpressType, LabelSize and PredictNotificationType belong to the older DPD keys
            // and share no entry with the DpdMeta properties.
            get => (DpdExpressTypes)(GetInt(nameof(DpdExpressType)) ?? 0);
            set => Werte[nameof(DpdExpressType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdLabelSizes LabelSize
        {
            get => (DpdLabelSizes)(GetInt(nameof(LabelSize)) ?? 0);
            set => Werte[nameof(LabelSize)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool PickUpToday { get => GetBool(nameof(PickUpToday)); set => SetBool(nameof(PickUpToday), value); }

        public bool Predict { get => GetBool(nameof(Predict)); set => SetBool(nameof(Predict), value); }

        public DPDPredictNotificationTypes PredictNotificationType
        {
            get => (DPDPredictNotificationTypes)(GetInt(nameof(PredictNotificationType)) ?? 0);
            set => Werte[nameof(PredictNotificationType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string ReturnDescription { get => GetString(nameof(ReturnDescription)); set => Werte[nameof(ReturnDescription)] = value; }

        public bool UseCompanyMailForPredict { get => GetBool(nameof(UseCompanyMailForPredict)); set => SetBool(nameof(UseCompanyMailForPredict), value); }

        public PostAtProductType PostAtProductType
        {
            // Stored as the enum's number; PostAtProductType is its own key beside CustomsOptions.
            get => (PostAtProductType)(GetInt(nameof(PostAtProductType)) ?? 0);
            set => Werte[nameof(PostAtProductType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool Breakable { get => GetBool(nameof(Breakable)); set => SetBool(nameof(Breakable), value); }

        public bool Evening { get => GetBool(nameof(Evening)); set => SetBool(nameof(Evening), value); }

        public bool TwentyFourHours { get => GetBool(nameof(TwentyFourHours)); set => SetBool(nameof(TwentyFourHours), value); }

        public bool EnclosedReturns { get => GetBool(nameof(EnclosedReturns)); set => SetBool(nameof(EnclosedReturns), value); }

        public PostAtCustomsOptions CustomsOptions
        {
            get => (PostAtCustomsOptions)(GetInt(nameof(CustomsOptions)) ?? 0);
            set => Werte[nameof(CustomsOptions)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public int AmountOfInvoices
        {
            // The four document counts default to 0 when absent and are stored as invariant
            // integers, e.g. 3 as "3".
            get => GetInt(nameof(AmountOfInvoices)) ?? 0;
            set => Werte[nameof(AmountOfInvoices)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int AmountOfCertificatesOfOrigin
        {
            get => GetInt(nameof(AmountOfCertificatesOfOrigin)) ?? 0;
            set => Werte[nameof(AmountOfCertificatesOfOrigin)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int AmountOfExportLicenses
        {
            get => GetInt(nameof(AmountOfExportLicenses)) ?? 0;
            set => Werte[nameof(AmountOfExportLicenses)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int AmountOfWaybills
        {
            get => GetInt(nameof(AmountOfWaybills)) ?? 0;
            set => Werte[nameof(AmountOfWaybills)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public string DeliveryInstructions { get => GetString(nameof(DeliveryInstructions)); set => Werte[nameof(DeliveryInstructions)] = value; }

        /// <summary>
        /// Stored as text, so any position marker is kept exactly as entered.
        /// </summary>
        public string ExportDocumentPositionAt { get => GetString(nameof(ExportDocumentPositionAt)); set => Werte[nameof(ExportDocumentPositionAt)] = value; }

        public string ExportDocumentPositionCombinedText { get => GetString(nameof(ExportDocumentPositionCombinedText)); set => Werte[nameof(ExportDocumentPositionCombinedText)] = value; }

        /// <summary>
        /// The key is the property name letter for letter, so stored rows must use exactly this
        /// spelling to be found.
        /// </summary>
        public string ExportDocumentOrigionCountry { get => GetString(nameof(ExportDocumentOrigionCountry)); set => Werte[nameof(ExportDocumentOrigionCountry)] = value; }

        public string ExportDoumentCombinedPositionTaricCode { get => GetString(nameof(ExportDoumentCombinedPositionTaricCode)); set => Werte[nameof(ExportDoumentCombinedPositionTaricCode)] = value; }

        public bool UseExportDocumentsPositionCombinedControl { get => GetBool(nameof(UseExportDocumentsPositionCombinedControl)); set => SetBool(nameof(UseExportDocumentsPositionCombinedControl), value); }

        public UpsShipmentTypes UpsShipmentType
        {
            // Stored as the enum's number and read as 0 when absent.
            get => (UpsShipmentTypes)(GetInt(nameof(UpsShipmentType)) ?? 0);
            set => Werte[nameof(UpsShipmentType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool IsSaturdayDelivery { get => GetBool(nameof(IsSaturdayDelivery)); set => SetBool(nameof(IsSaturdayDelivery), value); }

        public string DescriptionOfGoods { get => GetString(nameof(DescriptionOfGoods)); set => Werte[nameof(DescriptionOfGoods)] = value; }

        /// <summary>
        /// CarbonNeutral and SkipCarbonNeutral are independent flags; nothing here keeps them from
        /// both being true.
        /// </summary>
        public bool CarbonNeutral { get => GetBool(nameof(CarbonNeutral)); set => SetBool(nameof(CarbonNeutral), value); }

        public bool SkipCarbonNeutral { get => GetBool(nameof(SkipCarbonNeutral)); set => SetBool(nameof(SkipCarbonNeutral), value); }

        public int CodDocumentCopies
        {
            // Read as 0 when absent; stored as an invariant integer.
            get => GetInt(nameof(CodDocumentCopies)) ?? 0;
            set => Werte[nameof(CodDocumentCopies)] = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rebinds the model to another shipping method: kVersandArt changes and the method's name
        /// goes into Werte, while every other entry and the cached account and provider objects
        /// stay as they were.
        /// </summary>
        public void UpdateVersandArt(cylatroVersandart oVersandart)
        {
            kVersandArt = oVersandart.kVersandArt;
            // Goes through the VersandartName setter, so the name is written into Werte and
            // travels with the other values, while kVersandArt does not.
            VersandartName = oVersandart.cName;
        }

        public string InvoiceNumber { get => GetString(nameof(InvoiceNumber)); set => Werte[nameof(InvoiceNumber)] = value; }

        public string AddresseesCustomsReference { get => GetString(nameof(AddresseesCustomsReference)); set => Werte[nameof(AddresseesCustomsReference)] = value; }

        public string SendersCustomsReference { get => GetString(nameof(SendersCustomsReference)); set => Werte[nameof(SendersCustomsReference)] = value; }

        public bool UsePostalDeliveredDutyPaid { get => GetBool(nameof(UsePostalDeliveredDutyPaid)); set => SetBool(nameof(UsePostalDeliveredDutyPaid), value); }

        public string MrnNumber { get => GetString(nameof(MrnNumber)); set => Werte[nameof(MrnNumber)] = value; }

        /// <summary>Die Einstellungen von DPD (Meta-API); die Auswahlwerte als Zahl gespeichert, Beträge als Text.</summary>
        public DpdMetaProduct DpdMetaProductType
        {
            // The DPD Meta settings use keys with their own prefix, so they never share an entry
            // with the older DPD properties such as DpdExpressType or LabelSize.
            get => (DpdMetaProduct)(GetInt(nameof(DpdMetaProductType)) ?? 0);
            set => Werte[nameof(DpdMetaProductType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdMetaLabelSizes DpdMetaLabelSize
        {
            get => (DpdMetaLabelSizes)(GetInt(nameof(DpdMetaLabelSize)) ?? 0);
            set => Werte[nameof(DpdMetaLabelSize)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdMetaLabelFormat DpdMetaLabelFormat
        {
            get => (DpdMetaLabelFormat)(GetInt(nameof(DpdMetaLabelFormat)) ?? 0);
            set => Werte[nameof(DpdMetaLabelFormat)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool DpdMetaInsuranceEnabled { get => GetBool(nameof(DpdMetaInsuranceEnabled)); set => SetBool(nameof(DpdMetaInsuranceEnabled), value); }

        /// <summary>
        /// Amounts here are plain text, unlike the decimal insurance values elsewhere, so no
        /// culture conversion happens and the stored string is exactly what was set.
        /// </summary>
        public string DpdMetaInsuranceAmount { get => GetString(nameof(DpdMetaInsuranceAmount)); set => Werte[nameof(DpdMetaInsuranceAmount)] = value; }

        public string DpdMetaInsuranceDescription { get => GetString(nameof(DpdMetaInsuranceDescription)); set => Werte[nameof(DpdMetaInsuranceDescription)] = value; }

        public bool DpdMetaCodEnabled { get => GetBool(nameof(DpdMetaCodEnabled)); set => SetBool(nameof(DpdMetaCodEnabled), value); }

        public DpdMetaCodAmountType DpdMetaCodAmountType
        {
            get => (DpdMetaCodAmountType)(GetInt(nameof(DpdMetaCodAmountType)) ?? 0);
            set => Werte[nameof(DpdMetaCodAmountType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stored as text like the insurance amount; DpdMetaCodAmountType above is the separate
        /// numeric choice.
        /// </summary>
        public string DpdMetaCodAmount { get => GetString(nameof(DpdMetaCodAmount)); set => Werte[nameof(DpdMetaCodAmount)] = value; }

        public string DpdMetaCodPurpose { get => GetString(nameof(DpdMetaCodPurpose)); set => Werte[nameof(DpdMetaCodPurpose)] = value; }

        public string DpdMetaCodNote1 { get => GetString(nameof(DpdMetaCodNote1)); set => Werte[nameof(DpdMetaCodNote1)] = value; }

        public string DpdMetaCodNote2 { get => GetString(nameof(DpdMetaCodNote2)); set => Werte[nameof(DpdMetaCodNote2)] = value; }

        public CodAmountDistributionType DpdMetaCodDistributionType
        {
            get => (CodAmountDistributionType)(GetInt(nameof(DpdMetaCodDistributionType)) ?? 0);
            set => Werte[nameof(DpdMetaCodDistributionType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdMetaEndorsementType DpdMetaEndorsementType
        {
            get => (DpdMetaEndorsementType)(GetInt(nameof(DpdMetaEndorsementType)) ?? 0);
            set => Werte[nameof(DpdMetaEndorsementType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool DpdMetaInternationalEnabled { get => GetBool(nameof(DpdMetaInternationalEnabled)); set => SetBool(nameof(DpdMetaInternationalEnabled), value); }

        public DpdMetaInternationalCustomTerms DpdMetaInternationalCustomTerm
        {
            get => (DpdMetaInternationalCustomTerms)(GetInt(nameof(DpdMetaInternationalCustomTerm)) ?? 0);
            set => Werte[nameof(DpdMetaInternationalCustomTerm)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DpdMetaInternationalCustomExportReasons DpdMetaInternationalCustomExportReason
        {
            get => (DpdMetaInternationalCustomExportReasons)(GetInt(nameof(DpdMetaInternationalCustomExportReason)) ?? 0);
            set => Werte[nameof(DpdMetaInternationalCustomExportReason)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool DpdMetaSaturdayService { get => GetBool(nameof(DpdMetaSaturdayService)); set => SetBool(nameof(DpdMetaSaturdayService), value); }

        public bool DpdMetaDeliveryToPrivateConsumersService { get => GetBool(nameof(DpdMetaDeliveryToPrivateConsumersService)); set => SetBool(nameof(DpdMetaDeliveryToPrivateConsumersService), value); }

        public bool DpdMetaSwapService { get => GetBool(nameof(DpdMetaSwapService)); set => SetBool(nameof(DpdMetaSwapService), value); }

        public bool DpdMetaSmallParcelService { get => GetBool(nameof(DpdMetaSmallParcelService)); set => SetBool(nameof(DpdMetaSmallParcelService), value); }

        public bool DpdMetaExWorksService { get => GetBool(nameof(DpdMetaExWorksService)); set => SetBool(nameof(DpdMetaExWorksService), value); }

        public bool DpdMetaParcelOutletRouting { get => GetBool(nameof(DpdMetaParcelOutletRouting)); set => SetBool(nameof(DpdMetaParcelOutletRouting), value); }

        public bool DpdMeta2CReturnService { get => GetBool(nameof(DpdMeta2CReturnService)); set => SetBool(nameof(DpdMeta2CReturnService), value); }

        public string DpdMetaEnclosedReturnReference { get => GetString(nameof(DpdMetaEnclosedReturnReference)); set => Werte[nameof(DpdMetaEnclosedReturnReference)] = value; }

        /// <summary>
        /// The stored key is exactly "DpdMetaDpdMetaHazardousEnabled", repeated prefix included; an
        /// entry without the repetition would not be found.
        /// </summary>
        public bool DpdMetaDpdMetaHazardousEnabled { get => GetBool(nameof(DpdMetaDpdMetaHazardousEnabled)); set => SetBool(nameof(DpdMetaDpdMetaHazardousEnabled), value); }

        public string DpdMetaHazardousIdentificationClass { get => GetString(nameof(DpdMetaHazardousIdentificationClass)); set => Werte[nameof(DpdMetaHazardousIdentificationClass)] = value; }

        public string DpdMetaHazardousIdentificationUnNo { get => GetString(nameof(DpdMetaHazardousIdentificationUnNo)); set => Werte[nameof(DpdMetaHazardousIdentificationUnNo)] = value; }

        /// <summary>
        /// Hazardous-goods values, weight and factor included, are stored as text and not parsed
        /// here.
        /// </summary>
        public string DpdMetaHazardousWeight { get => GetString(nameof(DpdMetaHazardousWeight)); set => Werte[nameof(DpdMetaHazardousWeight)] = value; }

        public string DpdMetaHazardousDescription { get => GetString(nameof(DpdMetaHazardousDescription)); set => Werte[nameof(DpdMetaHazardousDescription)] = value; }

        public string DpdMetaHazardousFactor { get => GetString(nameof(DpdMetaHazardousFactor)); set => Werte[nameof(DpdMetaHazardousFactor)] = value; }

        public string DpdMetaHazardousClassCode { get => GetString(nameof(DpdMetaHazardousClassCode)); set => Werte[nameof(DpdMetaHazardousClassCode)] = value; }

        public string DpdMetaHazardousNotOtherwiseSpecified { get => GetString(nameof(DpdMetaHazardousNotOtherwiseSpecified)); set => Werte[nameof(DpdMetaHazardousNotOtherwiseSpecified)] = value; }

        public string DpdMetaHazardousPackingGroup { get => GetString(nameof(DpdMetaHazardousPackingGroup)); set => Werte[nameof(DpdMetaHazardousPackingGroup)] = value; }

        public string DpdMetaHazardousPackingCode { get => GetString(nameof(DpdMetaHazardousPackingCode)); set => Werte[nameof(DpdMetaHazardousPackingCode)] = value; }

        public string DpdMetaHazardousSubsidiaryRisk { get => GetString(nameof(DpdMetaHazardousSubsidiaryRisk)); set => Werte[nameof(DpdMetaHazardousSubsidiaryRisk)] = value; }

        /// <summary>
        /// Last of the hazardous-goods text entries; each has its own key and reads null when
        /// absent.
        /// </summary>
        public string DpdMetaHazardousTunnelRestrictionCode { get => GetString(nameof(DpdMetaHazardousTunnelRestrictionCode)); set => Werte[nameof(DpdMetaHazardousTunnelRestrictionCode)] = value; }

        public bool DpdMetaDpdShopDeliveryEnabled { get => GetBool(nameof(DpdMetaDpdShopDeliveryEnabled)); set => SetBool(nameof(DpdMetaDpdShopDeliveryEnabled), value); }

        public string DpdMetaShopDeliveryPudoId { get => GetString(nameof(DpdMetaShopDeliveryPudoId)); set => Werte[nameof(DpdMetaShopDeliveryPudoId)] = value; }

        public bool DpdMetaPredictEnabled { get => GetBool(nameof(DpdMetaPredictEnabled)); set => SetBool(nameof(DpdMetaPredictEnabled), value); }

        public string DpdMetaPredictEmail { get => GetString(nameof(DpdMetaPredictEmail)); set => Werte[nameof(DpdMetaPredictEmail)] = value; }

        public bool DpdMetaRetoureEnabled { get => GetBool(nameof(DpdMetaRetoureEnabled)); set => SetBool(nameof(DpdMetaRetoureEnabled), value); }

        /// <summary>
        /// The key keeps the property's spelling, so rows must be stored under exactly this name.
        /// </summary>
        public string DpdMetaRetoureDesciption { get => GetString(nameof(DpdMetaRetoureDesciption)); set => Werte[nameof(DpdMetaRetoureDesciption)] = value; }

        public bool DpdMetaEncloseRetoureEnabled { get => GetBool(nameof(DpdMetaEncloseRetoureEnabled)); set => SetBool(nameof(DpdMetaEncloseRetoureEnabled), value); }

        /// <summary>Die Einstellungen von ParcelOne; Produkt und Versicherung als Zahl gespeichert.</summary>
        public ParcelOneProductTypes ParcelOneProductType
        {
            // Stored as the enum's number; ParcelOneLetterInsuranceType below follows the same
            // rule under its own key.
            get => (ParcelOneProductTypes)(GetInt(nameof(ParcelOneProductType)) ?? 0);
            set => Werte[nameof(ParcelOneProductType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public ParcelOneLetterInsuranceTypes ParcelOneLetterInsuranceType
        {
            get => (ParcelOneLetterInsuranceTypes)(GetInt(nameof(ParcelOneLetterInsuranceType)) ?? 0);
            set => Werte[nameof(ParcelOneLetterInsuranceType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool HubConfirmation { get => GetBool(nameof(HubConfirmation)); set => SetBool(nameof(HubConfirmation), value); }

        public bool Certified { get => GetBool(nameof(Certified)); set => SetBool(nameof(Certified), value); }

        public bool CountryConfirmation { get => GetBool(nameof(CountryConfirmation)); set => SetBool(nameof(CountryConfirmation), value); }

        public bool BestChoice { get => GetBool(nameof(BestChoice)); set => SetBool(nameof(BestChoice), value); }

        public bool PackageElimination { get => GetBool(nameof(PackageElimination)); set => SetBool(nameof(PackageElimination), value); }

        public bool Grossbrief { get => GetBool(nameof(Grossbrief)); set => SetBool(nameof(Grossbrief), value); }

        /// <summary>
        /// Warensendung, Warensendung2000Gewichtszuschlag and
        /// InternetmarkeV2Warensendung2000Gewichtszuschlag are three separate keys.
        /// </summary>
        public bool Warensendung { get => GetBool(nameof(Warensendung)); set => SetBool(nameof(Warensendung), value); }

        public bool TransportInsurance { get => GetBool(nameof(TransportInsurance)); set => SetBool(nameof(TransportInsurance), value); }

        public bool BulkyGoods { get => GetBool(nameof(BulkyGoods)); set => SetBool(nameof(BulkyGoods), value); }

        public bool SelectedBulkRecipients { get => GetBool(nameof(SelectedBulkRecipients)); set => SetBool(nameof(SelectedBulkRecipients), value); }

        public bool SmallAndLight { get => GetBool(nameof(SmallAndLight)); set => SetBool(nameof(SmallAndLight), value); }

        public bool ParcelOneEnclosedReturn { get => GetBool(nameof(ParcelOneEnclosedReturn)); set => SetBool(nameof(ParcelOneEnclosedReturn), value); }

        public bool ParcelOneExpress { get => GetBool(nameof(ParcelOneExpress)); set => SetBool(nameof(ParcelOneExpress), value); }

        public string CustomReference { get => GetString(nameof(CustomReference)); set => Werte[nameof(CustomReference)] = value; }

        public string Comments { get => GetString(nameof(Comments)); set => Werte[nameof(Comments)] = value; }

        public string CertificateNumber { get => GetString(nameof(CertificateNumber)); set => Werte[nameof(CertificateNumber)] = value; }

        public string LicenceNumber { get => GetString(nameof(LicenceNumber)); set => Werte[nameof(LicenceNumber)] = value; }

        /// <summary>Die Einstellungen der DHL Geschäftskunden-API 4; die Auswahlwerte und Abrechnungsnummern (kDHLEKP, -1: keine) als Zahl gespeichert.</summary>
        public bool DhlGkvApi4AddressValidation { get => GetBool(nameof(DhlGkvApi4AddressValidation)); set => SetBool(nameof(DhlGkvApi4AddressValidation), value); }

        /// <summary>
        /// Separate from DoNotSendCustomerData; each flag reads false when absent.
        /// </summary>
        public bool DoNotSendShipperData { get => GetBool(nameof(DoNotSendShipperData)); set => SetBool(nameof(DoNotSendShipperData), value); }

        public Product DhlGkvApi4ProductType
        {
            // The API 4 product, stored as its number under a key distinct from the API 3
            // ProductType.
            get => (Product)(GetInt(nameof(DhlGkvApi4ProductType)) ?? 0);
            set => Werte[nameof(DhlGkvApi4ProductType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public int DhlGkvApi4ProductEkpId
        {
            // Absent reads as -1, the no-EKP value; a stored "0" reads as 0, so only a missing or
            // unreadable entry gives -1.
            get => GetInt(nameof(DhlGkvApi4ProductEkpId)) ?? -1;
            set => Werte[nameof(DhlGkvApi4ProductEkpId)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int DhlGkvApi4ReturnEkpId
        {
            // Same rule as the product EKP: -1 only when the entry is missing or not an integer.
            get => GetInt(nameof(DhlGkvApi4ReturnEkpId)) ?? -1;
            set => Werte[nameof(DhlGkvApi4ReturnEkpId)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public bool DhlGkvApi4BulkFreight { get => GetBool(nameof(DhlGkvApi4BulkFreight)); set => SetBool(nameof(DhlGkvApi4BulkFreight), value); }

        public bool DhlGkvApi4NoNeighbourDelivery { get => GetBool(nameof(DhlGkvApi4NoNeighbourDelivery)); set => SetBool(nameof(DhlGkvApi4NoNeighbourDelivery), value); }

        public bool DhlGkvApi4ParcelOutletRouting { get => GetBool(nameof(DhlGkvApi4ParcelOutletRouting)); set => SetBool(nameof(DhlGkvApi4ParcelOutletRouting), value); }

        public bool DhlGkvApi4PremiumEnabled { get => GetBool(nameof(DhlGkvApi4PremiumEnabled)); set => SetBool(nameof(DhlGkvApi4PremiumEnabled), value); }

        public bool DhlGkvApi4EconomyEnabled { get => GetBool(nameof(DhlGkvApi4EconomyEnabled)); set => SetBool(nameof(DhlGkvApi4EconomyEnabled), value); }

        public bool DhlGkvApi4CDPEnabled { get => GetBool(nameof(DhlGkvApi4CDPEnabled)); set => SetBool(nameof(DhlGkvApi4CDPEnabled), value); }

        public bool DhlGkvApi4ImmediateReturn { get => GetBool(nameof(DhlGkvApi4ImmediateReturn)); set => SetBool(nameof(DhlGkvApi4ImmediateReturn), value); }

        public bool DhlGkvApi4GoGreenPlusEnabled { get => GetBool(nameof(DhlGkvApi4GoGreenPlusEnabled)); set => SetBool(nameof(DhlGkvApi4GoGreenPlusEnabled), value); }

        public bool DhlGkvApi4InsuranceEnabled { get => GetBool(nameof(DhlGkvApi4InsuranceEnabled)); set => SetBool(nameof(DhlGkvApi4InsuranceEnabled), value); }

        /// <summary>
        /// Stored as invariant decimal text, separate from InsuranceAmount (API 3) and
        /// InsuranceValue (Express).
        /// </summary>
        public decimal DhlGkvApi4InsuranceAmount { get => GetDecimal(nameof(DhlGkvApi4InsuranceAmount)); set => SetDecimal(nameof(DhlGkvApi4InsuranceAmount), value); }

        public bool DhlGkvApi4InsuranceAutoCalc { get => GetBool(nameof(DhlGkvApi4InsuranceAutoCalc)); set => SetBool(nameof(DhlGkvApi4InsuranceAutoCalc), value); }

        public bool DhlGkvApi4InsuranceSelfSelection { get => GetBool(nameof(DhlGkvApi4InsuranceSelfSelection)); set => SetBool(nameof(DhlGkvApi4InsuranceSelfSelection), value); }

        public DhlGkvInsuranceTypes DhlGkvApi4DhlGkvInsuranceType
        {
            // When absent this falls back to the member whose value is 2500, not 0 as the other
            // enums do; a stored "0" still reads as 0.
            get => (DhlGkvInsuranceTypes)(GetInt(nameof(DhlGkvApi4DhlGkvInsuranceType)) ?? 2500);
            set => Werte[nameof(DhlGkvApi4DhlGkvInsuranceType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public CodAmountDistributionType DhlGkvApi4CodDistributionType
        {
            get => (CodAmountDistributionType)(GetInt(nameof(DhlGkvApi4CodDistributionType)) ?? 0);
            set => Werte[nameof(DhlGkvApi4CodDistributionType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string DhlGkvApi4CodNote1 { get => GetString(nameof(DhlGkvApi4CodNote1)); set => Werte[nameof(DhlGkvApi4CodNote1)] = value; }

        public string DhlGkvApi4CodNote2 { get => GetString(nameof(DhlGkvApi4CodNote2)); set => Werte[nameof(DhlGkvApi4CodNote2)] = value; }

        public string DhlGkvApi4EnclosedReturnReference { get => GetString(nameof(DhlGkvApi4EnclosedReturnReference)); set => Werte[nameof(DhlGkvApi4EnclosedReturnReference)] = value; }

        public bool DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled { get => GetBool(nameof(DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled)); set => SetBool(nameof(DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled), value); }

        public PersonenbezogeneZustellvorgabenType DhlGkvApi4PersonenbezogeneZustellvorgabenType
        {
            // Stored as the enum's number and read as 0 when absent.
            get => (PersonenbezogeneZustellvorgabenType)(GetInt(nameof(DhlGkvApi4PersonenbezogeneZustellvorgabenType)) ?? 0);
            set => Werte[nameof(DhlGkvApi4PersonenbezogeneZustellvorgabenType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public MinAge DhlGkvApi4MinAge
        {
            get => (MinAge)(GetInt(nameof(DhlGkvApi4MinAge)) ?? 0);
            // The API 4 age setting, separate from MinAge and MinimumAge.
            set => Werte[nameof(DhlGkvApi4MinAge)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool DhlGkvApi4SenderRequirementEnabled { get => GetBool(nameof(DhlGkvApi4SenderRequirementEnabled)); set => SetBool(nameof(DhlGkvApi4SenderRequirementEnabled), value); }

        public string DhlGkvApi4SenderRequirementText { get => GetString(nameof(DhlGkvApi4SenderRequirementText)); set => Werte[nameof(DhlGkvApi4SenderRequirementText)] = value; }

        public EndorsementType DhlGkvApi4EndorsementType
        {
            get => (EndorsementType)(GetInt(nameof(DhlGkvApi4EndorsementType)) ?? 0);
            set => Werte[nameof(DhlGkvApi4EndorsementType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Die Einstellungen der DHL Geschäftskunden-API 3; die Auswahlwerte und Abrechnungsnummern (kDHLEKP, -1: keine) als Zahl gespeichert.</summary>
        public DhlGkvApi3.Product ProductType
        {
            // The API 3 settings use keys without a prefix, such as "ProductType" and "MinAge",
            // while API 4 uses the DhlGkvApi4 prefix, so both versions can be stored side by side
            // for one shipping method.
            get => (DhlGkvApi3.Product)(GetInt(nameof(ProductType)) ?? 0);
            set => Werte[nameof(ProductType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public int ProductEkpId
        {
            // Absent or unreadable reads as -1; any stored integer, 0 included, is returned as is.
            get => GetInt(nameof(ProductEkpId)) ?? -1;
            set => Werte[nameof(ProductEkpId)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public int ReturnEkpId
        {
            get => GetInt(nameof(ReturnEkpId)) ?? -1;
            set => Werte[nameof(ReturnEkpId)] = value.ToString(CultureInfo.InvariantCulture);
        }

        public bool PackagingReturn { get => GetBool(nameof(PackagingReturn)); set => SetBool(nameof(PackagingReturn), value); }

        public bool ShipmentNotification { get => GetBool(nameof(ShipmentNotification)); set => SetBool(nameof(ShipmentNotification), value); }

        public bool NoNeighbourDelivery { get => GetBool(nameof(NoNeighbourDelivery)); set => SetBool(nameof(NoNeighbourDelivery), value); }

        public bool ParcelOutletRouting { get => GetBool(nameof(ParcelOutletRouting)); set => SetBool(nameof(ParcelOutletRouting), value); }

        public bool PremiumEnabled { get => GetBool(nameof(PremiumEnabled)); set => SetBool(nameof(PremiumEnabled), value); }

        public bool EconomyEnabled { get => GetBool(nameof(EconomyEnabled)); set => SetBool(nameof(EconomyEnabled), value); }

        public bool CDPEnabled { get => GetBool(nameof(CDPEnabled)); set => SetBool(nameof(CDPEnabled), value); }

        public bool ImmediateReturn { get => GetBool(nameof(ImmediateReturn)); set => SetBool(nameof(ImmediateReturn), value); }

        public bool InsuranceEnabled { get => GetBool(nameof(InsuranceEnabled)); set => SetBool(nameof(InsuranceEnabled), value); }

        /// <summary>
        /// Stored with the invariant culture and read as 0 when absent, like the other decimal
        /// settings.
        /// </summary>
        public decimal InsuranceAmount { get => GetDecimal(nameof(InsuranceAmount)); set => SetDecimal(nameof(InsuranceAmount), value); }

        public bool InsuranceAutoCalc { get => GetBool(nameof(InsuranceAutoCalc)); set => SetBool(nameof(InsuranceAutoCalc), value); }

        public bool InsuranceSelfSelection { get => GetBool(nameof(InsuranceSelfSelection)); set => SetBool(nameof(InsuranceSelfSelection), value); }

        public DhlGkvApi3.DhlGkvInsuranceTypes DhlGkvInsuranceType
        {
            // Same fallback as the API 4 insurance type: a missing entry gives the member with
            // value 2500.
            get => (DhlGkvApi3.DhlGkvInsuranceTypes)(GetInt(nameof(DhlGkvInsuranceType)) ?? 2500);
            set => Werte[nameof(DhlGkvInsuranceType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public CodAmountDistributionType CodDistributionType
        {
            get => (CodAmountDistributionType)(GetInt(nameof(CodDistributionType)) ?? 0);
            set => Werte[nameof(CodDistributionType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string CodNote1 { get => GetString(nameof(CodNote1)); set => Werte[nameof(CodNote1)] = value; }

        public string CodNote2 { get => GetString(nameof(CodNote2)); set => Werte[nameof(CodNote2)] = value; }

        public string EnclosedReturnReference { get => GetString(nameof(EnclosedReturnReference)); set => Werte[nameof(EnclosedReturnReference)] = value; }

        public bool IdentCheckEnabled { get => GetBool(nameof(IdentCheckEnabled)); set => SetBool(nameof(IdentCheckEnabled), value); }

        public DhlGkvApi3.IdentCheckType IdentCheckType
        {
            // Stored as the enum's number; IdentCheckEnabled above is the separate flag under its
            // own key.
            get => (DhlGkvApi3.IdentCheckType)(GetInt(nameof(IdentCheckType)) ?? 0);
            set => Werte[nameof(IdentCheckType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool PersonenbezogeneZustellvorgabenEnabled { get => GetBool(nameof(PersonenbezogeneZustellvorgabenEnabled)); set => SetBool(nameof(PersonenbezogeneZustellvorgabenEnabled), value); }

        public DhlGkvApi3.PersonenbezogeneZustellvorgabenType PersonenbezogeneZustellvorgabenType
        {
            get => (DhlGkvApi3.PersonenbezogeneZustellvorgabenType)(GetInt(nameof(PersonenbezogeneZustellvorgabenType)) ?? 0);
            set => Werte[nameof(PersonenbezogeneZustellvorgabenType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DhlGkvApi3.MinAge MinAge
        {
            // The key "MinAge" belongs to API 3 only; DhlGkvApi4MinAge and MinimumAge are
            // different entries.
            get => (DhlGkvApi3.MinAge)(GetInt(nameof(MinAge)) ?? 0);
            set => Werte[nameof(MinAge)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public bool SenderRequirementEnabled { get => GetBool(nameof(SenderRequirementEnabled)); set => SetBool(nameof(SenderRequirementEnabled), value); }

        public string SenderRequirementText { get => GetString(nameof(SenderRequirementText)); set => Werte[nameof(SenderRequirementText)] = value; }

        public DhlGkvApi3.EndorsementType EndorsementType
        {
            get => (DhlGkvApi3.EndorsementType)(GetInt(nameof(EndorsementType)) ?? 0);
            set => Werte[nameof(EndorsementType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Die Retourenscheine von DHL; ihre Art als Zahl gespeichert.</summary>
        public DhlRosyReturnDocumentType ReturnDocumentType
        {
            // ReturnDocumentType and RosyBeilegeReturnDocumentType share the enum type but not the
            // key.
            get => (DhlRosyReturnDocumentType)(GetInt(nameof(ReturnDocumentType)) ?? 0);
            set => Werte[nameof(ReturnDocumentType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string ReturnReference { get => GetString(nameof(ReturnReference)); set => Werte[nameof(ReturnReference)] = value; }

        public bool IsEnabledForRosyBeilegeReturnService { get => GetBool(nameof(IsEnabledForRosyBeilegeReturnService)); set => SetBool(nameof(IsEnabledForRosyBeilegeReturnService), value); }

        public DhlRosyReturnDocumentType RosyBeilegeReturnDocumentType
        {
            get => (DhlRosyReturnDocumentType)(GetInt(nameof(RosyBeilegeReturnDocumentType)) ?? 0);
            set => Werte[nameof(RosyBeilegeReturnDocumentType)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string RosyBeilegeReturnReference { get => GetString(nameof(RosyBeilegeReturnReference)); set => Werte[nameof(RosyBeilegeReturnReference)] = value; }

        /// <summary>Die Einstellungen von DHL Express (GWS): Produkt und Zustellzeit (als Zahl gespeichert), Produktcode, Zusatzleistungen, Versicherung, Lieferbedingung.</summary>
        public DhlExpressGwsProducts ExpressProduct
        {
            // The Express product and DeliveryTime below are stored as numbers; ProductCode is
            // kept separately as text.
            get => (DhlExpressGwsProducts)(GetInt(nameof(ExpressProduct)) ?? 0);
            set => Werte[nameof(ExpressProduct)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public DhlExpressGwsTimes DeliveryTime
        {
            // DeliveryTime, ExpressTime and ExpressParcelDeliveryTime are three separate keys with
            // different types.
            get => (DhlExpressGwsTimes)(GetInt(nameof(DeliveryTime)) ?? 0);
            set => Werte[nameof(DeliveryTime)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string ProductCode { get => GetString(nameof(ProductCode)); set => Werte[nameof(ProductCode)] = value; }

        public bool IsDocuments { get => GetBool(nameof(IsDocuments)); set => SetBool(nameof(IsDocuments), value); }

        public bool EarlyDelivery8Am { get => GetBool(nameof(EarlyDelivery8Am)); set => SetBool(nameof(EarlyDelivery8Am), value); }

        public bool EveningDelivery5To10Pm { get => GetBool(nameof(EveningDelivery5To10Pm)); set => SetBool(nameof(EveningDelivery5To10Pm), value); }

        public bool DocumentLiability { get => GetBool(nameof(DocumentLiability)); set => SetBool(nameof(DocumentLiability), value); }

        public bool DutiesAndTaxesPaid { get => GetBool(nameof(DutiesAndTaxesPaid)); set => SetBool(nameof(DutiesAndTaxesPaid), value); }

        public bool NeutralDeliveryService { get => GetBool(nameof(NeutralDeliveryService)); set => SetBool(nameof(NeutralDeliveryService), value); }

        public bool SaturdayDelivery { get => GetBool(nameof(SaturdayDelivery)); set => SetBool(nameof(SaturdayDelivery), value); }

        public bool SundayHolidayDelivery { get => GetBool(nameof(SundayHolidayDelivery)); set => SetBool(nameof(SundayHolidayDelivery), value); }

        public bool UseInsurance { get => GetBool(nameof(UseInsurance)); set => SetBool(nameof(UseInsurance), value); }

        /// <summary>
        /// Stored as invariant decimal text and read as 0 when absent; AutoCalcInsuranceValue is a
        /// separate flag.
        /// </summary>
        public decimal InsuranceValue { get => GetDecimal(nameof(InsuranceValue)); set => SetDecimal(nameof(InsuranceValue), value); }

        public bool AutoCalcInsuranceValue { get => GetBool(nameof(AutoCalcInsuranceValue)); set => SetBool(nameof(AutoCalcInsuranceValue), value); }

        public DhlExpressGwsPaymentInfo PaymentInfo
        {
            // Stored as the enum's number and read as 0 when absent.
            get => (DhlExpressGwsPaymentInfo)(GetInt(nameof(PaymentInfo)) ?? 0);
            set => Werte[nameof(PaymentInfo)] = ((int)value).ToString(CultureInfo.InvariantCulture);
        }

        public string CommodityDescription { get => GetString(nameof(CommodityDescription)); set => Werte[nameof(CommodityDescription)] = value; }

        public bool IsPaperlessTrade { get => GetBool(nameof(IsPaperlessTrade)); set => SetBool(nameof(IsPaperlessTrade), value); }

        private string GetString(string cKey)
        {
            // Single read path for every property: Werte compares keys ignoring case, so
            // "reference" finds "Reference"; a missing key and a stored null both give null.
            return Werte.TryGetValue(cKey, out string cWert) ? cWert : null;
        }

        /// <summary>Ein Wahrheitswert steht als "True" oder "False"; ohne Zeile ist er falsch.</summary>
        private bool GetBool(string cKey)
        {
            // bool.TryParse accepts "True" or "false" in any letter case; "1", "yes", null or no
            // entry all give false.
            return bool.TryParse(GetString(cKey), out bool bWert) && bWert;
        }

        private void SetBool(string cKey, bool bWert)
        {
            // bool.ToString writes "True" or "False", the form GetBool reads back.
            Werte[cKey] = bWert.ToString();
        }

        /// <summary>Eine Zahl steht mit Punkt als Dezimaltrennzeichen; ohne Zeile ist sie 0.</summary>
        private decimal GetDecimal(string cKey)
        {
            // "12.5" reads as 12.5 regardless of the machine's culture; a missing entry or text
            // that does not parse gives 0.
            return decimal.TryParse(GetString(cKey), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal nWert) ? nWert : 0m;
        }

        private void SetDecimal(string cKey, decimal nWert)
        {
            // The decimal keeps its scale, so 12.50m is stored as "12.50" and reads back equal.
            Werte[cKey] = nWert.ToString(CultureInfo.InvariantCulture);
        }

        private int? GetInt(string cKey)
        {
            // Returns null for a missing entry, a non-integer such as "3.0" or a number beyond the
            // int range; callers then substitute their own default with ??.
            return int.TryParse(GetString(cKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out int nWert) ? nWert : null;
        }
    }
}
