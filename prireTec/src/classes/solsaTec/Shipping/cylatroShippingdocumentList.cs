/*
 * Loads shipping documents by package key, given either as one key or as a comma-separated list.
 * Both methods run a parameterised query through fillListFromDB and return the filled lObject.
 */
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Die Versanddokumente von Paketen.
    /// </summary>
    public class cylatroShippingdocumentList : cylatroObjectList<cylatroShippingdocument>
    {
        /// <summary>Die Dokumente des Pakets.</summary>
        public static List<cylatroShippingdocument> FindByKVersand(int kVersand)
        {
            var lDokumente = new cylatroShippingdocumentList();
            lDokumente.fillListFromDB("SELECT * FROM Shipping.tShippingDocument WHERE kVersand = @kVersand", true, new pelriTix("@kVersand", kVersand));
            return lDokumente.lObject;
        }

        /// <summary>Die Dokumente der Pakete, deren Schlüssel (kVersand) die Liste mit Kommas nennt.</summary>
        public static List<cylatroShippingdocument> FindByKVersandCsv(string cKVersandCsv)
        {
            // Null counts as empty and entries are trimmed; anything that is not a positive
            // integer is dropped, and duplicates are removed. For example, " 12, x,12,-3,7" gives
            // [12, 7].
            int[] aSchluessel = (cKVersandCsv ?? string.Empty).Split(',').Select(c => int.TryParse(c.Trim(), out int k) ? k : 0).Where(k => k > 0).Distinct().ToArray();
            var lDokumente = new cylatroShippingdocumentList();
            // With no valid key the query is skipped, so an empty IN () never reaches SQL.
            if (aSchluessel.Length > 0)
            {
                // One parameter per key, named @k0, @k1 and so on by position, so the values never
                // enter the SQL text.
                lDokumente.fillListFromDB("SELECT * FROM Shipping.tShippingDocument WHERE kVersand IN (" + string.Join(", ", aSchluessel.Select((k, i) => "@k" + i)) + ")", true,
                    aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lDokumente.lObject;
        }
    }
}
