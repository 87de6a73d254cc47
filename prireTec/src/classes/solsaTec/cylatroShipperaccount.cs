/*
 * Maps one row of tShipperAccount onto typed properties and exposes them through several
 * interfaces, one per kind of account data, plus ICylatroShipperAccountModel. Most properties read
 * or write one column of the same name through the inherited getters and set. The enum and bool
 * properties convert between the stored int and the typed value. A few read-only members (Id,
 * cDisplayName, ShipperAccountType, TestAccount) are aliases over other properties. The class does
 * not check that the provider fields match kShippingServiceProvider or nAccountType.
 */
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Enum.Shared;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Versanddienstleister-Konto aus tShipperAccount: der Zugang bei einem Versanddienstleister, mit dem Versandarten
    /// Etiketten erstellen, Sendungen verfolgen oder Retouren anmelden.
    /// </summary>
    public class cylatroShipperaccount : cylatroShipperaccountBase, IParcelOneData, IInternetmarkeData, IPostAtData, IBankAccountData, ICanSaveInDb, ICylatroShipperAccountModel
    {
        /// <summary>
        /// The base gets the table and its key column; unlike the return classes, there is no
        /// constructor that loads by key.
        /// </summary>
        public cylatroShipperaccount()
            : base("tShipperAccount", "kShipperAccount")
        {
        }

        /// <summary>
        /// Id returns this same value for the interfaces, so the two always agree.
        /// </summary>
        public int kShipperAccount
        {
            get { return getInt("kShipperAccount"); }
            set { set("kShipperAccount", value); }
        }

        /// <summary>Der Schlüssel des Kontos (kShipperAccount).</summary>
        public int Id => kShipperAccount;

        /// <summary>Das DHL-Konto, mit dem dieses verknüpft ist und dessen Abrechnungsnummern es ersetzt (0: keines).</summary>
        public int kShipperAccountParent
        {
            // Stored as a plain int; this class does not load or check the linked account.
            get { return getInt("kShipperAccountParent"); }
            set { set("kShipperAccountParent", value); }
        }

        /// <summary>Der Name des Kontos in der Verwaltung.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cUserName
        {
            get { return get("cUserName", true); }
            set { set("cUserName", value); }
        }

        /// <summary>
        /// Read and written like every other string column; this class applies no transformation to
        /// it.
        /// </summary>
        public string cPassword
        {
            get { return get("cPassword", true); }
            set { set("cPassword", value); }
        }

        /// <summary>
        /// Stored as a key only; nothing here loads the provider row.
        /// </summary>
        public int kShippingServiceProvider
        {
            get { return getInt("kShippingServiceProvider"); }
            set { set("kShippingServiceProvider", value); }
        }

        public AccountType nAccountType
        {
            // The cast accepts any stored int, so a number with no AccountType member comes back
            // as an unnamed enum value rather than an error.
            get { return (AccountType)getInt("nAccountType"); }
            set { set("nAccountType", (int)value); }
        }

        /// <summary>1, wenn das Konto ein Testzugang des Versanddienstleisters ist.</summary>
        public bool nTestAccount
        {
            // Only a stored 1 reads as true; 0, 2 or any other number reads as false. The setter
            // writes back 1 or 0.
            get { return getInt("nTestAccount") == 1; }
            set { set("nTestAccount", value ? 1 : 0); }
        }

        /// <summary>Das OAuth-Token des Kontos (0: noch keines).</summary>
        public int kOAuthToken
        {
            get { return getInt("kOAuthToken"); }
            set { set("kOAuthToken", value); }
        }

        /// <summary>Der Versender eines ParcelOne-Kontos.</summary>
        public string cConsignerId
        {
            // The provider fields from here on are plain string columns, and nothing here clears
            // or checks them when the account kind changes.
            get { return get("cConsignerId", true); }
            set { set("cConsignerId", value); }
        }

        /// <summary>Der Mandant eines ParcelOne-Kontos.</summary>
        public string cMandatorId
        {
            get { return get("cMandatorId", true); }
            set { set("cMandatorId", value); }
        }

        /// <summary>Die Customer-ID eines GLS-Kontos.</summary>
        public string cCustomerId
        {
            get { return get("cCustomerId", true); }
            set { set("cCustomerId", value); }
        }

        /// <summary>Die Contact-ID eines GLS-Kontos.</summary>
        public string cContactId
        {
            get { return get("cContactId", true); }
            set { set("cContactId", value); }
        }

        /// <summary>Die Business Unit eines DPD-Meta-Kontos.</summary>
        public string cDpdMetaBUnit
        {
            get { return get("cDpdMetaBUnit", true); }
            set { set("cDpdMetaBUnit", value); }
        }

        /// <summary>Die Absenderreferenz eines DHL-Kontos im Geschäftskundenportal.</summary>
        public string cShipperReference
        {
            get { return get("cShipperReference", true); }
            set { set("cShipperReference", value); }
        }

        /// <summary>Die Kundennummer (EKP) eines Internetmarke-Kontos.</summary>
        public string cEkp
        {
            get { return get("cEkp", true); }
            set { set("cEkp", value); }
        }

        /// <summary>Die Organisationseinheit eines Kontos der Österreichischen Post.</summary>
        public string cOrgUnitGuid
        {
            get { return get("cOrgUnitGuid", true); }
            set { set("cOrgUnitGuid", value); }
        }

        /// <summary>Der Inhaber der Bankverbindung für Nachnahmebeträge.</summary>
        public string cBankAccountOwner
        {
            // The bank fields cBankAccountOwner, cBankName, cIban and cBic are kept as free text;
            // this class runs no IBAN or BIC format check.
            get { return get("cBankAccountOwner", true); }
            set { set("cBankAccountOwner", value); }
        }

        /// <summary>Die Bank der Bankverbindung für Nachnahmebeträge.</summary>
        public string cBankName
        {
            get { return get("cBankName", true); }
            set { set("cBankName", value); }
        }

        public string cIban
        {
            get { return get("cIban", true); }
            set { set("cIban", value); }
        }

        public string cBic
        {
            get { return get("cBic", true); }
            set { set("cBic", value); }
        }

        /// <summary>Woher die Absenderadresse des Kontos kommt: Firma, Lager oder die hier hinterlegte (cAddress…).</summary>
        public AddressSourceType nAddressSource
        {
            // The same cast rule applies as for nAccountType: an unknown stored number still
            // converts without error.
            get { return (AddressSourceType)getInt("nAddressSource"); }
            set { set("nAddressSource", (int)value); }
        }

        /// <summary>Die hinterlegte Absenderadresse (nAddressSource = Custom), ein Feld je Spalte.</summary>
        public string cAddressSalutation
        {
            // These address fields are read whatever nAddressSource says; the class does not hide
            // or clear them when the source is not Custom.
            get { return get("cAddressSalutation", true); }
            set { set("cAddressSalutation", value); }
        }

        public string cAddressTitle
        {
            get { return get("cAddressTitle", true); }
            set { set("cAddressTitle", value); }
        }

        public string cAddressCompany
        {
            get { return get("cAddressCompany", true); }
            set { set("cAddressCompany", value); }
        }

        public string cAddressCompanyAdd
        {
            get { return get("cAddressCompanyAdd", true); }
            set { set("cAddressCompanyAdd", value); }
        }

        public string cAddressFirstname
        {
            get { return get("cAddressFirstname", true); }
            set { set("cAddressFirstname", value); }
        }

        public string cAddressLastname
        {
            get { return get("cAddressLastname", true); }
            set { set("cAddressLastname", value); }
        }

        public string cAddressStreet
        {
            get { return get("cAddressStreet", true); }
            set { set("cAddressStreet", value); }
        }

        /// <summary>
        /// The house number has its own column here, unlike the single street column of the return
        /// pickup address.
        /// </summary>
        public string cAddressStreetNumber
        {
            get { return get("cAddressStreetNumber", true); }
            set { set("cAddressStreetNumber", value); }
        }

        public string cAddressAdd
        {
            get { return get("cAddressAdd", true); }
            set { set("cAddressAdd", value); }
        }

        public string cAddressZipCode
        {
            get { return get("cAddressZipCode", true); }
            set { set("cAddressZipCode", value); }
        }

        public string cAddressCity
        {
            get { return get("cAddressCity", true); }
            set { set("cAddressCity", value); }
        }

        /// <summary>
        /// This class holds the country only as an ISO code string, with no separate name property.
        /// </summary>
        public string cAddressCountryISO
        {
            get { return get("cAddressCountryISO", true); }
            set { set("cAddressCountryISO", value); }
        }

        public string cAddressPhone
        {
            get { return get("cAddressPhone", true); }
            set { set("cAddressPhone", value); }
        }

        public string cAddressMobile
        {
            get { return get("cAddressMobile", true); }
            set { set("cAddressMobile", value); }
        }

        public string cAddressMail
        {
            get { return get("cAddressMail", true); }
            set { set("cAddressMail", value); }
        }

        /// <summary>Der Name, unter dem die Einstellungen einer Versandart das Konto zur Auswahl anbieten.</summary>
        public string cDisplayName => cName;

        /// <summary>
        /// These are read-only aliases for the interface: ShipperAccountType returns nAccountType
        /// and TestAccount returns nTestAccount, so changes go through the n properties.
        /// </summary>
        public AccountType ShipperAccountType => nAccountType;

        public bool TestAccount => nTestAccount;

        public override string ToString()
        {
            // Returns the same text as cDisplayName, so any display that falls back to ToString
            // shows the account name.
            return cName;
        }
    }
}
