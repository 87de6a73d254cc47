/*
 * Exposes a manufacturer's address as read-only display properties, each reading one named column
 * through the cylatroObject getters, and implements IBrowsableObject so it can be loaded by key.
 * The mapping matches DispatchableProxyAdresseBase; only fillByBrowsePK differs, binding the key
 * as @kHersteller to the SQL from HerstellerAdresseProxy.GetFillSql before calling fillFromDB.
 * Land and Bundesland map stored ISO codes to display names through the ICountryService resolved
 * in the constructor, so that service must be registered with the instance resolver before an
 * instance is created.
 */
using prireTec;
using cyteVo;
using cyteVo.Core;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Mvvm.ComponentModel;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Extensions;

namespace melveFen.Models.PropertyProxy.VerantwortlichePerson;

public class DispatchableProxyHerstellerAdresseBase : cylatroObject, IDispatchableObjekt, IBrowsableObject
{
    private readonly ICountryService _countryService;
    
    public DispatchableProxyHerstellerAdresseBase()
    {
        // Resolved once per instance; Land and Bundesland query it on every read instead of
        // caching a result.
        _countryService = this.GetInstanceResolver().GetInstance<ICountryService>();
    }
    
    public int AdressePK => GetInt32OrDefault("kAddress");
    public string Firma => GetStringOrDefault("cCompanyName");
    public string Firmenzusatz => GetStringOrDefault("cCompanyAdditionalName");

    /// <summary>
    /// Parses the cSalutation text to an int and maps it through ConvertToSalutation to a display
    /// name. Empty text returns an empty string before any parsing, a value the converter cannot
    /// map also returns an empty string, and non-numeric text makes Convert.ToInt32 throw.
    /// </summary>
    public string Anrede
    {
        get
        {
            var converter = new DotLiquidIntToSalutationConverter();
            var salutation = GetStringOrDefault("cSalutation");
            if (salutation.IsNullOrEmpty())
            {
                return string.Empty;
            }
            var val = converter.ConvertToSalutation(Convert.ToInt32(salutation));
            return val.HasValue ? val.Value.GetDisplayNameFromEnum() : string.Empty;
        }
    }
    public string Titel => GetStringOrDefault("cAcademicTitle");
    public string Vorname => GetStringOrDefault("cFirstName");
    public string Nachname => GetStringOrDefault("cLastName");
    public string Strasse => GetStringOrDefault("cStreet");
    public string Hausnummer => GetStringOrDefault("cHouseNumber");
    public string Adresszusatz => GetStringOrDefault("cAddressSupplement");
    public string PLZ => GetStringOrDefault("cPostalCode");
    public string Ort => GetStringOrDefault("cCity");
    /// <summary>
    /// Null when the stored ISO2 code matches no country known to the service.
    /// </summary>
    public string? Land => _countryService.GetCountryByIso2(GetStringOrDefault("cCountryIso2"))?.DisplayName;

    /// <summary>
    /// A non-empty cState is returned as stored; otherwise the name comes from the KnownStates of
    /// the cCountryIso2 country whose IsoCode equals cStateIso after RemoveWhitespaces. The known
    /// codes are compared as they are, and null results when the country or the state cannot be
    /// found.
    /// </summary>
    public string? Bundesland
    {
        get
        {
            var stateName = GetStringOrDefault("cState");
            if (!string.IsNullOrEmpty(stateName))
            {
                return stateName;
            }

            var country = _countryService.GetCountryByIso2(GetStringOrDefault("cCountryIso2"));
            var isoState = GetStringOrDefault("cStateIso");
            return country?.KnownStates.FirstOrDefault(x => x.IsoCode == isoState.RemoveWhitespaces())?.DisplayName;
        }
    }
    public string Telefon => GetStringOrDefault("cPhoneNumber");
    public string Mobil => GetStringOrDefault("cMobileNumber");
    public string Fax => GetStringOrDefault("cFaxNumber");
    public string Email => GetStringOrDefault("cEmail");
    public string Website => GetStringOrDefault("cHomepage");

    private string ChangeNullToEmpty(string value)
    {
        return value ?? string.Empty;
    }

    #region IBrowsableObject

    /// <summary>
    /// Gets a value indicating whether do not refresh dispatchable object.
    /// </summary>
    /// <value>
    /// <c>true</c> if [do not refresh dispatchable object]; otherwise, <c>false</c>.
    /// </value>
    public bool DoNotRefreshDispatchableObject { get; set; }

    /// <summary>
    /// Gets the browse pk.
    /// </summary>
    /// <value>The browse pk.</value>
    public int BrowsePK => AdressePK;

    /// <summary>
    /// Gets the display value.
    /// </summary>
    /// <value>The display value.</value>
    public string DisplayValue => Firma;

    /// <summary>
    /// Gets the filter list.
    /// </summary>
    /// <value>The filter list.</value>
    public IEnumerable<IBrowsableObject> FilterList { get; }

    /// <summary>
    /// Gets the events.
    /// </summary>
    /// <returns>cylatroObjektEventList.</returns>
    public cylatroObjektEventList GetEvents()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Fills the by browse pk.
    /// </summary>
    /// <param name="browsePK">The browse pk.</param>
    /// <remarks>
    /// fills adresse
    /// </remarks>
    public void fillByBrowsePK(int browsePK)
    {
        // browsePK is bound as the @kHersteller parameter, so the key passed here is used as a
        // manufacturer key when fillFromDB runs the SQL from HerstellerAdresseProxy.GetFillSql.
        var dbParameter = new pelriTix("@kHersteller", browsePK);
        fillFromDB(HerstellerAdresseProxy.GetFillSql(1, ""), true, dbParameter);
    }
    #endregion
}
