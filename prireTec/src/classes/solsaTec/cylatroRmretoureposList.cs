using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRMRetourePos.
    /// </summary>
    public class cylatroRmretoureposList : cylatroObjectList<cylatroRmretourepos>
    {
        /// <summary>Die Positionen der Retoure.</summary>
        public static cylatroRmretoureposList FindByRMRetoure(int kRMRetoure)
        {
            var lPositionen = new cylatroRmretoureposList();
            lPositionen.fillListFromDB("SELECT * FROM tRMRetourePos WHERE kRMRetoure = @kRMRetoure", true, new pelriTix("@kRMRetoure", kRMRetoure));
            return lPositionen;
        }

        /// <summary>Welche der Artikelzustände Positionen einer Retoure noch tragen (kZustand).</summary>
        public static int[] FindUsedZustaende(int[] aZustaende)
        {
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kZustand", aZustaende.ToList()).ToArray();
            if (aParameter.Length == 0)
                return new int[0];
            return DB.getDataRows("SELECT DISTINCT kZustand FROM tRMRetourePos WHERE kZustand IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")", aParameter)
                .Rows.Cast<System.Data.DataRow>().Select(oZeile => System.Convert.ToInt32(oZeile["kZustand"])).ToArray();
        }

        /// <summary>Gibt den Positionen der Retouren, die den einen Artikelzustand tragen, den anderen.</summary>
        public static void SetNewZustandForRetourePositionen(int kZustandAlt, int kZustandNeu)
        {
            DB.executeCommandSQL("UPDATE tRMRetourePos SET kZustand = @kZustandNeu WHERE kZustand = @kZustandAlt",
                new pelriTix("@kZustandNeu", kZustandNeu), new pelriTix("@kZustandAlt", kZustandAlt));
        }
    }
}
