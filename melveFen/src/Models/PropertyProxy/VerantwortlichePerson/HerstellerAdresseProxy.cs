/*
 * Loads one manufacturer's contact address from the database and exposes its fields as read-only
 * strings for list display. Each constructor given a non-null key calls fillByBrowsePK with its
 * kHersteller. That method runs the query from GetFillSql with the key bound to @HerstellerKey. It
 * stores the first row both in _adresse and in the base class's _proxyObject. Every display
 * property reads through _adresse and falls back to an empty string when no row was loaded or the
 * field is null.
 */
using System.ComponentModel;
using System.Linq;
using prireTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

namespace melveFen.Models.PropertyProxy.VerantwortlichePerson
{
    public sealed class HerstellerAdresseProxy : PropertyProxyBaseClass<DispatchableProxyHerstellerAdresseBase>
    {
        /// <summary>
        /// Typed view of the loaded row; stays null until fillByBrowsePK finds a row, so all
        /// properties then return empty strings.
        /// </summary>
        private DispatchableProxyHerstellerAdresseBase? _adresse;
        private cylatroObjectList<DispatchableProxyHerstellerAdresseBase>? _herstellerAdresse;

        /// <summary>
        /// Passes a freshly created HerstellerKey rather than null, so fillByBrowsePK still runs,
        /// using whatever kHersteller that new key holds.
        /// </summary>
        public HerstellerAdresseProxy()
            : this(new HerstellerKey())
        {
        }

        public HerstellerAdresseProxy(HerstellerKey? herstellerKey)
        {
            // A null key skips loading entirely, leaving every property empty.
            if (herstellerKey != null)
            {
                fillByBrowsePK(herstellerKey.kHersteller);
            }
        }

        /// <summary>
        /// DisplayIndex and SortProperty both run 1 to 18 in the order the properties are declared;
        /// Firma is the only column whose Visible mode differs from the rest.
        /// </summary>
        [ListViewColumn("Firma", DisplayIndex = 1)]
        [DisplayName("Firma")]
        [Visible((VisibleAttributeModes)5)]
        [SortProperty(1)]
        public string Firma => _adresse?.Firma ?? string.Empty;

        [ListViewColumn("Firmenzusatz", DisplayIndex = 2)]
        [DisplayName("Firmenzusatz")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(2)]
        public string Firmenzusatz => _adresse?.Firmenzusatz ?? string.Empty;

        [ListViewColumn("Anrede", DisplayIndex = 3)]
        [DisplayName("Anrede")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(3)]
        public string Anrede => _adresse?.Anrede ?? string.Empty;

        [ListViewColumn("Titel", DisplayIndex = 4)]
        [DisplayName("Titel")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(4)]
        public string Titel => _adresse?.Titel ?? string.Empty;

        [ListViewColumn("Vorname", DisplayIndex = 5)]
        [DisplayName("Vorname")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(5)]
        public string Vorname => _adresse?.Vorname ?? string.Empty;

        [ListViewColumn("Nachname", DisplayIndex = 6)]
        [DisplayName("Nachname")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(6)]
        public string Nachname => _adresse?.Nachname ?? string.Empty;

        [ListViewColumn("Strasse", DisplayIndex = 7)]
        [DisplayName("Strasse")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(7)]
        public string Strasse => _adresse?.Strasse ?? string.Empty;

        [ListViewColumn("Hausnummer", DisplayIndex = 8)]
        [DisplayName("Hausnummer")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(8)]
        public string Hausnummer => _adresse?.Hausnummer ?? string.Empty;

        [ListViewColumn("Adresszusatz", DisplayIndex = 9)]
        [DisplayName("Adresszusatz")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(9)]
        public string Adresszusatz => _adresse?.Adresszusatz ?? string.Empty;

        [ListViewColumn("PLZ", DisplayIndex = 10)]
        [DisplayName("PLZ")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(10)]
        public string PLZ => _adresse?.PLZ ?? string.Empty;

        [ListViewColumn("Ort", DisplayIndex = 11)]
        [DisplayName("Ort")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(11)]
        public string Ort => _adresse?.Ort ?? string.Empty;

        [ListViewColumn("Land", DisplayIndex = 12)]
        [DisplayName("Land")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(12)]
        public string Land => _adresse?.Land ?? string.Empty;

        [ListViewColumn("Bundesland", DisplayIndex = 13)]
        [DisplayName("Bundesland")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(13)]
        public string Bundesland => _adresse?.Bundesland ?? string.Empty;

        [ListViewColumn("Telefon", DisplayIndex = 14)]
        [DisplayName("Telefon")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(14)]
        public string Telefon => _adresse?.Telefon ?? string.Empty;

        [ListViewColumn("Mobil", DisplayIndex = 15)]
        [DisplayName("Mobil")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(15)]
        public string Mobil => _adresse?.Mobil ?? string.Empty;

        [ListViewColumn("Fax", DisplayIndex = 16)]
        [DisplayName("Fax")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(16)]
        public string Fax => _adresse?.Fax ?? string.Empty;

        [ListViewColumn("E-Mail", DisplayIndex = 17)]
        [DisplayName("E-Mail")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(17)]
        public string Email => _adresse?.Email ?? string.Empty;

        [ListViewColumn("Website", DisplayIndex = 18)]
        [DisplayName("Website")]
        [Visible((VisibleAttributeModes)37)]
        [SortProperty(18)]
        public string Website => _adresse?.Website ?? string.Empty;

        /// <summary>
        /// Builds a new list on every call, so calling again replaces the previous address. The
        /// query has no ORDER BY, so when a manufacturer has several addresses, which one
        /// FirstOrDefault keeps is up to the database. With no match, both fields become null.
        /// </summary>
        public override void fillByBrowsePK(int browsePk)
        {
            var proxies = new cylatroObjectList<DispatchableProxyHerstellerAdresseBase>();
            // GetFillSql is called with its defaults, so the SQL has no TOP and no search clause,
            // only the join filtered by @HerstellerKey.
            proxies.fillListFromDB(
                GetFillSql(),
                true,
                new pelriTix("@HerstellerKey", browsePk));

            // Assigning both in one statement keeps the base class's proxy object and the typed
            // field pointing at the same row.
            _proxyObject = _adresse = proxies.FirstOrDefault();
        }

        /// <summary>
        /// Placeholder {0} gets "TOP n" only when top is greater than zero, so top = 5 gives
        /// "SELECT TOP 5" and top = 0 adds nothing. Placeholder {1} gets an AND clause matching
        /// company, first or last name with LIKE. The search text is inserted as given, so the
        /// caller must pass a complete SQL operand including quotes and any wildcards.
        /// </summary>
        public static string GetFillSql(int top = 0, string search = "")
        {
            var result = string.Format(@"
SELECT {0}
        Adresse.kAddress,
        Adresse.cCompanyName,
        Adresse.cCompanyAdditionalName,
        Adresse.cSalutation,
        Adresse.cAcademicTitle,
        Adresse.cFirstName,
        Adresse.cLastName,
        Adresse.cStreet,
        Adresse.cHouseNumber,
        Adresse.cAddressSupplement,
        Adresse.cPostalCode,
        Adresse.cCity,
        Adresse.cCountryIso2,
        Adresse.cStateIso,
        Adresse.cState,
        Adresse.cPhoneNumber,
        Adresse.cMobileNumber,
        Adresse.cFaxNumber,
        Adresse.cEmail,
        Adresse.cHomepage
            FROM Contact.tAddress AS Adresse
            JOIN dbo.tHersteller AS Hersteller
            ON (Adresse.kContact = Hersteller.kContact)
            WHERE Hersteller.kHersteller = @HerstellerKey
     {1}",
        top > 0 ? "TOP " + top : string.Empty,
        string.IsNullOrEmpty(search) ? string.Empty : string.Format("AND (Adresse.cCompanyName LIKE {0} OR Adresse.cFirstName LIKE {0} OR Adresse.cLastName LIKE {0})", search));
            // The returned text still contains @HerstellerKey, so every caller must bind that
            // parameter when executing it.
            return result;
        }
    }
}
