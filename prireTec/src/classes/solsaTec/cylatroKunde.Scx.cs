using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The customer of an SCX order's buyer, as the SCX order creation looks it up (in no file, written from its callers).
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>
        /// The customer with the first name, name, street and postcode (tKunde), narrowed by the company, town and e-mail where
        /// these are given (the three last criteria are chosen: the callers pass them empty and no file names them); a new,
        /// empty customer (<see cref="kKunde"/> 0) where none matches.
        /// </summary>
        public static cylatroKunde GetExistingKunde(string cVorname, string cName, string cStrasse, string cPLZ, string cFirma, string cOrt, string cMail)
        {
            var lBedingungen = new List<string> { "cVorname = @cVorname", "cName = @cName", "cStrasse = @cStrasse", "cPLZ = @cPLZ" };
            var lParameter = new List<pelriTix>
            {
                new pelriTix("@cVorname", cVorname ?? string.Empty), new pelriTix("@cName", cName ?? string.Empty),
                new pelriTix("@cStrasse", cStrasse ?? string.Empty), new pelriTix("@cPLZ", cPLZ ?? string.Empty)
            };
            foreach (var oKriterium in new[] { ("cFirma", cFirma), ("cOrt", cOrt), ("cMail", cMail) }.Where(k => !string.IsNullOrEmpty(k.Item2)))
            {
                lBedingungen.Add(oKriterium.Item1 + " = @" + oKriterium.Item1);
                lParameter.Add(new pelriTix("@" + oKriterium.Item1, oKriterium.Item2));
            }

            var oKunde = new cylatroKunde();
            if (!oKunde.fillFromDB("SELECT TOP 1 * FROM tKunde WHERE " + string.Join(" AND ", lBedingungen) + " ORDER BY kKunde", true, lParameter.ToArray()))
            {
                oKunde = new cylatroKunde();
            }

            return oKunde;
        }
    }
}
