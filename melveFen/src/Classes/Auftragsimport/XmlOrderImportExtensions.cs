/*
 * Reads order XML. Import parses an XML string and passes the XDocument to the importer. The other
 * helpers turn missing, empty or unparseable elements and attributes into defaults instead of
 * throwing. A country lookup tries the name first and then the ISO code.
 */
using System.Globalization;
using System.Xml.Linq;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport;

public static class XmlOrderImportExtensions
{
    internal static List<CustomerOrder> Import(
        this IXMLOrderImport importer,
        string xml,
        ImportOptions importOptions,
        AuftragsimportRepository repository
    )
    {
        return importer.Import(XDocument.Parse(xml), importOptions, repository);
    }

    public static DateTime? GetDateOrDefault(
        this XElement? date,
        DateTime? defaultValue = null
    )
    {
        // IsEmpty is true only for a self-closing element, so <Date></Date> still reaches
        // TryParse, fails and yields the default; the current culture is used for parsing.
        if (date is null || date.IsEmpty || !DateTime.TryParse(date.Value, out DateTime dateValue))
        {
            return defaultValue;
        }

        return dateValue;
    }

    public static int GetIntOrDefault(this XElement? inputNumber, int defaultValue = 0)
    {
        // Parses with the current culture, and any text that is not an int, such as "2.5", gives
        // the default.
        if (inputNumber is null || inputNumber.IsEmpty || !int.TryParse(inputNumber.Value, out int number))
        {
            return defaultValue;
        }

        return number;
    }

    public static decimal GetDecimalOrDefault(this XElement? inputNumber, decimal defaultValue = 0.0M)
    {
        // Fixed en-US culture, so the dot is the decimal separator whatever the machine's
        // settings; under NumberStyles.Number, "1,234.50" reads as 1234.50.
        if (
            inputNumber is null
            || inputNumber.IsEmpty
            || !decimal.TryParse(
                inputNumber.Value,
                NumberStyles.Number,
                new CultureInfo("en-US"),
                out decimal number
            )
        )
        {
            return defaultValue;
        }

        return number;
    }

    public static int GetIntOrDefault(this XAttribute? inputNumber, int defaultValue = 0)
    {
        if (inputNumber is null || !int.TryParse(inputNumber.Value, out int number))
        {
            return defaultValue;
        }
        return number;
    }

    public static string GetStringOrDefault(this XAttribute? text, string? defaultValue = null)
    {
        // A null default becomes an empty string, so the string readers never return null.
        return text is null || string.IsNullOrEmpty(text.Value) ? defaultValue ?? string.Empty : text.Value;
    }

    public static string GetStringOrDefault(this XElement? text, string? defaultValue = null)
    {
        return text is null || text.IsEmpty || string.IsNullOrEmpty(text.Value)
            ? defaultValue ?? string.Empty
            : text.Value;
    }

    public static bool GetBoolOrDefault(this XAttribute? attribute, bool defaultValue = false)
    {
        if (attribute is null)
        {
            return defaultValue;
        }

        // After trimming, "1" and "0" are checked first; anything else goes to bool.TryParse,
        // which accepts "true" and "false" in any case, so "yes" gives the default.
        string value = attribute.Value.Trim();

        if ("1".Equals(value, StringComparison.Ordinal))
        {
            return true;
        }

        if ("0".Equals(value, StringComparison.Ordinal))
        {
            return false;
        }

        if (!bool.TryParse(value, out bool boolValue))
        {
            return defaultValue;
        }
        return boolValue;
    }

    internal static cylatroLand GetCountry(this IXMLOrderImport importer, string name, AuftragsimportRepository repository)
    {
        // The same string is tried as a name and then as an ISO code, so either form works; a
        // result not marked FilledFromDB counts as missing.
        cylatroLand? country = repository.FindCountryByName(name);
        if (country is null || !country.FilledFromDB)
        {
            country = repository.FindCountryByIso(name);
        }

        if (country is null || !country.FilledFromDB)
        {
            throw new CountryNameNotFoundException(name);
        }

        return country;
    }

    internal static string GetDescriptionTypeOrDefault(this XElement? text, string defaultValue = "N")
    {
        // Matching is case-sensitive, so "k" is rejected and gives the default. An invalid default
        // falls back to "N", so the result is always one of the three codes.
        string[] descriptionTypes = new[] { "N", "K", "L" };
        if (
            text is not null && descriptionTypes.Contains(text.Value)
        )
        {
            return text.Value;
        }

        if (!descriptionTypes.Contains(defaultValue))
        {
            return "N";
        }

        return defaultValue;
    }
}
