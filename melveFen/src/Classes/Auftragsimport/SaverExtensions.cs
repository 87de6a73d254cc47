/*
 * Lets each saver type look up a country by ISO code with the same call. Every public overload
 * ignores its receiver and forwards to the private lookup. That lookup accepts a country only when
 * the repository returned one marked FilledFromDB; otherwise it throws CountryIsoNotFoundException
 * carrying the code.
 */
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport;

internal static class SaverExtensions
{
    public static cylatroLand GetCountry(
        this IShippingAddressSaver shippingAddressSaver,
        string iso,
        AuftragsimportRepository repository
    )
    {
        return GetCountry(iso, repository);
    }

    public static cylatroLand GetCountry(
        this IBillingAddressSaver billingAddressSaver,
        string iso,
        AuftragsimportRepository repository
    )
    {
        return GetCountry(iso, repository);
    }

    public static cylatroLand GetCountry(
        this ICustomerSaver customerSaver,
        string iso,
        AuftragsimportRepository repository
    )
    {
        return GetCountry(iso, repository);
    }

    public static cylatroLand GetCountry(
        this IOrderSaver orderSaver,
        string iso,
        AuftragsimportRepository repository
    )
    {
        return GetCountry(iso, repository);
    }

    public static cylatroLand GetCountry(this ISaver saver, string iso, AuftragsimportRepository repository)
    {
        return GetCountry(iso, repository);
    }

    private static cylatroLand GetCountry(string iso, AuftragsimportRepository repository)
    {
        cylatroLand? country = repository.FindCountryByIso(iso);

        // An object that was returned but not filled from the database counts as not found, the
        // same as null.
        if (country is null || !country.FilledFromDB)
        {
            throw new CountryIsoNotFoundException(iso);
        }

        return country;
    }
}
