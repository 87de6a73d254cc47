/*
 * Loads rows of tVersandArt into a fresh cylatroVersandartList through the inherited
 * fillListFromDB. Each static finder runs one SELECT, with any filter value passed as a named SQL
 * parameter. FindByName returns the list object itself, while the other finders return only its
 * lObject contents.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersandArt.
    /// </summary>
    public class cylatroVersandartList : cylatroObjectList<cylatroVersandart>
    {
        /// <summary>Alle Versandarten.</summary>
        public static IEnumerable<cylatroVersandart> FindAll()
        {
            var lVersandarten = new cylatroVersandartList();
            lVersandarten.fillListFromDB("SELECT * FROM tVersandArt", true);
            return lVersandarten.lObject;
        }

        /// <summary>Die Versandarten mit dem Namen.</summary>
        public static cylatroVersandartList FindByName(string cName)
        {
            var lVersandarten = new cylatroVersandartList();
            lVersandarten.fillListFromDB("SELECT * FROM tVersandArt WHERE cName = @cName", true, new pelriTix("@cName", cName));
            return lVersandarten;
        }

        /// <summary>Die eigenen Versandarten (nEigeneVersandart gesetzt) oder die übrigen.</summary>
        public static IEnumerable<cylatroVersandart> FindByEigeneVersandart(bool bEigene)
        {
            var lVersandarten = new cylatroVersandartList();
            // The CASE folds nEigeneVersandart into 0 or 1, with NULL counting as 0, and compares
            // the result with @nEigene. For example, a value of 2 gives 1 and matches bEigene =
            // true, while NULL gives 0 and matches bEigene = false.
            lVersandarten.fillListFromDB("SELECT * FROM tVersandArt WHERE CASE WHEN ISNULL(nEigeneVersandart, 0) <> 0 THEN 1 ELSE 0 END = @nEigene", true,
                new pelriTix("@nEigene", bEigene ? 1 : 0));
            return lVersandarten.lObject;
        }

        /// <summary>Die Versandarten mit dem Amazon-Prime-Kennzeichen (nAmazonPrime).</summary>
        public static IEnumerable<cylatroVersandart> FindByAmazonPrime(int nAmazonPrime)
        {
            var lVersandarten = new cylatroVersandartList();
            // Rows whose nAmazonPrime is NULL never match, whatever number is passed, because an
            // SQL equality with NULL is not true.
            lVersandarten.fillListFromDB("SELECT * FROM tVersandArt WHERE nAmazonPrime = @nAmazonPrime", true, new pelriTix("@nAmazonPrime", nAmazonPrime));
            return lVersandarten.lObject;
        }
    }
}
