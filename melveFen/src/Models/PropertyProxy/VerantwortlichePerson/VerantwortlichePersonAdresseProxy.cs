/*
 * Loads the compliance contact addresses linked to an article, or a single such address by its
 * key, and shows the first loaded row as flat read-only fields for detail, browse and filter
 * views. Each constructor fills the list from an article key, and fillByBrowsePK later replaces it
 * from an address key. Both fills build SQL through the static query builders, load the rows into
 * _adressen and set the proxied object to the first entry. Every field reads that first entry and
 * falls back to an empty string, or to zero for BrowsePK, when the list is empty.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec;
using prireTec.classes.solsaTec;
using System.ComponentModel;
using System.Linq;

namespace melveFen.Models.PropertyProxy.VerantwortlichePerson;

public sealed class VerantwortlichePersonAdresseProxy : PropertyProxyBaseClass<DispatchableProxyAdresseBase>
{
    /// <summary>
    /// Holds every row of the last fill, but only the first is shown. Each constructor runs a fill,
    /// so this field is set once construction finishes.
    /// </summary>
    private cylatroObjectList<DispatchableProxyAdresseBase> _adressen;
    /// <summary>
    /// Delegates with a newly created jallaZa, so the list is filled with whatever article key that
    /// new instance carries.
    /// </summary>
    public VerantwortlichePersonAdresseProxy()
        : this(new jallaZa())
    { }
    /// <summary>
    /// Only the kArtikel of the given object is used. The fill runs immediately, so the database is
    /// queried during construction.
    /// </summary>
    public VerantwortlichePersonAdresseProxy(jallaZa artikel)
    {
        FillByArtikelPK(artikel.kArtikel);
    }

    /// <summary>
    /// Gives the BrowsePK of the first loaded entry, or 0 when no row was loaded.
    /// </summary>
    [Visible(VisibleAttributeModes.BrowseView)]
    [DisplayName("--Suchen--")]
    [SortProperty(0)]
    public override int BrowsePK => _adressen.FirstOrDefault()?.BrowsePK ?? 0;

    /// <summary>
    /// Like every field below, this reads the first entry on each access. When an article has
    /// several compliance contacts, only the first row's values can be reached through these
    /// fields.
    /// </summary>
    [ListViewColumn("Firma", DisplayIndex = 1)]
    [DisplayName("Firma")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView)]
    [SortProperty(1)]
    public string Firma => _adressen.FirstOrDefault()?.Firma ?? string.Empty;

    [ListViewColumn("Firmenzusatz", DisplayIndex = 2)]
    [DisplayName("Firmenzusatz")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(2)]
    public string Firmenzusatz => _adressen.FirstOrDefault()?.Firmenzusatz ?? string.Empty;

    [ListViewColumn("Anrede", DisplayIndex = 3)]
    [DisplayName("Anrede")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(3)]
    public string Anrede => _adressen.FirstOrDefault()?.Anrede ?? string.Empty;

    [ListViewColumn("Titel", DisplayIndex = 4)]
    [DisplayName("Titel")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(4)]
    public string Titel => _adressen.FirstOrDefault()?.Titel ?? string.Empty;

    [ListViewColumn("Vorname", DisplayIndex = 5)]
    [DisplayName("Vorname")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(5)]
    public string Vorname => _adressen.FirstOrDefault()?.Vorname ?? string.Empty;

    [ListViewColumn("Nachname", DisplayIndex = 6)]
    [DisplayName("Nachname")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(6)]
    public string Nachname => _adressen.FirstOrDefault()?.Nachname ?? string.Empty;

    [ListViewColumn("Strasse", DisplayIndex = 7)]
    [DisplayName("Strasse")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(7)]
    public string Strasse => _adressen.FirstOrDefault()?.Strasse ?? string.Empty;

    [ListViewColumn("Hausnummer", DisplayIndex = 8)]
    [DisplayName("Hausnummer")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(8)]
    public string Hausnummer => _adressen.FirstOrDefault()?.Hausnummer ?? string.Empty;

    [ListViewColumn("Adresszusatz", DisplayIndex = 9)]
    [DisplayName("Adresszusatz")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(9)]
    public string Adresszusatz => _adressen.FirstOrDefault()?.Adresszusatz ?? string.Empty;

    [ListViewColumn("PLZ", DisplayIndex = 10)]
    [DisplayName("PLZ")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(10)]
    public string PLZ => _adressen.FirstOrDefault()?.PLZ ?? string.Empty;

    [ListViewColumn("Ort", DisplayIndex = 11)]
    [DisplayName("Ort")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(11)]
    public string Ort => _adressen.FirstOrDefault()?.Ort ?? string.Empty;

    [ListViewColumn("Land", DisplayIndex = 12)]
    [DisplayName("Land")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(12)]
    public string Land => _adressen.FirstOrDefault()?.Land ?? string.Empty;

    [ListViewColumn("Bundesland", DisplayIndex = 13)]
    [DisplayName("Bundesland")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(13)]
    public string Bundesland => _adressen.FirstOrDefault()?.Bundesland ?? string.Empty;

    [ListViewColumn("Telefon", DisplayIndex = 14)]
    [DisplayName("Telefon")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(14)]
    public string Telefon => _adressen.FirstOrDefault()?.Telefon ?? string.Empty;

    [ListViewColumn("Mobil", DisplayIndex = 15)]
    [DisplayName("Mobil")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(15)]
    public string Mobil => _adressen.FirstOrDefault()?.Mobil ?? string.Empty;

    [ListViewColumn("Fax", DisplayIndex = 16)]
    [DisplayName("Fax")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(16)]
    public string Fax => _adressen.FirstOrDefault()?.Fax ?? string.Empty;

    [ListViewColumn("E-Mail", DisplayIndex = 17)]
    [DisplayName("E-Mail")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(17)]
    public string Email => _adressen.FirstOrDefault()?.Email ?? string.Empty;

    [ListViewColumn("Website", DisplayIndex = 18)]
    [DisplayName("Website")]
    [Visible(VisibleAttributeModes.DetailView | VisibleAttributeModes.BrowseView | VisibleAttributeModes.FilterView)]
    [SortProperty(18)]
    public string Website => _adressen.FirstOrDefault()?.Website ?? string.Empty;

    /// <summary>
    /// A new list replaces the old one, so rows from an earlier fill do not remain. The address-key
    /// query runs without TOP or a search clause, so only rows matching that one kAddress are
    /// loaded.
    /// </summary>
    public override void fillByBrowsePK(int browsePk)
    {
        _adressen = new cylatroObjectList<DispatchableProxyAdresseBase>();
        _adressen.fillListFromDB(GetFillSqlForAddressKey(), true,
            new pelriTix("@AdresseKey", browsePk));

        // FirstOrDefault leaves the proxied object null when the key matched nothing, for example
        // an address whose contact has no compliance row.
        _proxyObject = _adressen.FirstOrDefault();
    }

    /// <summary>
    /// Takes the same steps as fillByBrowsePK but is keyed on the article. The parameter holds an
    /// article key despite its name.
    /// </summary>
    private void FillByArtikelPK(int browsePk)
    {
        _adressen = new cylatroObjectList<DispatchableProxyAdresseBase>();
        _adressen.fillListFromDB(GetFillSqlForArtikelKey(), true,
            new pelriTix("@ArtikelKey", browsePk));

        _proxyObject = _adressen.FirstOrDefault();
    }

    /// <summary>
    /// Builds the query by filling two placeholders: {0} after SELECT and {1} after the WHERE
    /// clause. With top = 5 the text begins SELECT TOP 5, and with top at 0 or below {0} stays
    /// empty so all matching rows return. A null or empty search leaves {1} empty; any other value
    /// adds an AND clause testing company, first and last name with LIKE.
    /// </summary>
    public static string GetFillSqlForArtikelKey(int top = 0, string search = "")
    {
        // Reaches addresses through two inner joins, first address to compliance contact by
        // kContact and then to the article link by kProductComplianceContact. Only addresses tied
        // to the article through a compliance contact are returned. Both queries select the same
        // twenty columns in the same order, so rows from either fill have the same shape.
        return string.Format(@"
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
JOIN Contact.tProductComplianceContact AS Compliance
ON (Adresse.kContact = Compliance.kContact)
JOIN Artikel.tArtikelComplianceContact AS ArtikelCompliance
ON (Compliance.kProductComplianceContact = ArtikelCompliance.kProductComplianceContact)
WHERE ArtikelCompliance.kArtikel = @ArtikelKey
     {1}",
         top > 0
             ? "TOP " + top
             : "",
         string.IsNullOrEmpty(search)
             ? ""
             : $"AND (Adresse.cCompanyName LIKE {search} OR Adresse.cFirstName LIKE {search} OR Adresse.cLastName LIKE {search})");
    }

    /// <summary>
    /// Uses the same placeholders and column list as the article query but filters by kAddress. The
    /// join to the compliance-contact table is still an inner join, so an address whose contact has
    /// no compliance row returns nothing.
    /// </summary>
    public static string GetFillSqlForAddressKey(int top = 0, string search = "")
    {
        // The query text holds no key value, so the caller must bind @AdresseKey, as
        // fillByBrowsePK does.
        return string.Format(@"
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
JOIN Contact.tProductComplianceContact AS Compliance
ON (Adresse.kContact = Compliance.kContact)
WHERE Adresse.kAddress = @AdresseKey
     {1}",
         top > 0
             ? "TOP " + top
             : "",
         string.IsNullOrEmpty(search)
             ? ""
             : $"AND (Adresse.cCompanyName LIKE {search} OR Adresse.cFirstName LIKE {search} OR Adresse.cLastName LIKE {search})");
    }
}
