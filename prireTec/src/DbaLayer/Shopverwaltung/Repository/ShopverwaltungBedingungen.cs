using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Shopverwaltung;

namespace prireTec.DbaLayer.Shopverwaltung.Repository
{
    /// <summary>
    /// The conditions of the shop lists' filter, shared by their repositories: the shop, and each search over its
    /// columns (any of them containing the text), the values as parameters.
    /// </summary>
    internal static class ShopverwaltungBedingungen
    {
        internal static (List<string> Bedingungen, Dictionary<string, object> Parameter) Aus(ShopverwaltungFilter filter, string shopSpalte,
            string[] nameSpalten, string[] mailSpalten, string[] adressSpalten)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(name, wert);
                bedingungen.Add(string.Format(bedingung, name));
            }

            void Suche(string text, string[] spalten)
            {
                if (!string.IsNullOrEmpty(text))
                    Wo("(" + string.Join(" OR ", spalten.Select(spalte => spalte + " LIKE {0}")) + ")", "%" + text + "%");
            }

            if (filter.ShopUser > 0)
                Wo(shopSpalte + " = {0}", filter.ShopUser);
            Suche(filter.SucheNameVorname, nameSpalten);
            Suche(filter.SucheBenutzernameMail, mailSpalten);
            Suche(filter.SucheStrasseOrt, adressSpalten);
            return (bedingungen, parameter);
        }
    }
}
