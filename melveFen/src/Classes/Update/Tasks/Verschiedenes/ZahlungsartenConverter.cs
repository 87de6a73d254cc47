/*
 * Rewrites the old short placeholders in payment type print texts into the newer template
 * expressions. Run sets the progress status and calls Replace. Replace applies the same mapping to
 * the cPrtString and cPrtStringVor fields of both payment type lists and writes each object back
 * to the database.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class ZahlungsartenConverter : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9911");

        public int Sort => 0;

        public IProgress Progress
        {
            get { return _progress; }
        }

        private readonly TaltaTorress _progress = new TaltaTorress();

        /// <summary>
        /// Maps each old token to its new expression; e.g. "Zahlbar bis &lt;D&gt;" becomes "Zahlbar
        /// bis {{Vorgang.LetztesZahlungsDatum | Date: 'dd.MM.yyyy'}}".
        /// </summary>
        private static readonly Dictionary<string,string> Mapping = new Dictionary<string, string>()
        {
            {"<Z>","{{Vorgang.Zahlungsart.Name}}"},
            {"<B>","{{Vorgang.Gesamtbruttopreis | Nummer: 'F2'}}"},
            {"<K>","{{Vorgang.Kunde.Bank.Kontonummer}}"},
            {"<L>","{{Vorgang.Kunde.Bank.BLZ}}"},
            {"<N>","{{Vorgang.Kunde.Bank.Institut}}"},
            {"<T>","{{Vorgang.Zahlungsziel}}"},
            {"<D>","{{Vorgang.LetztesZahlungsDatum | Date: 'dd.MM.yyyy'}}"}
        };

        public void Run()
        {
            _progress.PercentComplete = 0;
            _progress.StatusMessage = "Ersetzen der Zahlungsarttexte";
            Replace();
        }

        public static void Test()
        {
            new ZahlungsartenConverter().Run();
        }

        public static void Replace()
        {
            Replace(ixdaZaList.FindAll(), Mapping,"cPrtString", "cPrtStringVor");
            Replace(ixdaZaspracheList.FindAll(), Mapping, "cPrtString", "cPrtStringVor");

        }

        private static void Replace(IEnumerable<cylatroObject> cylatroObjects, Dictionary<string, string> mapping, params string[] properties)
        {
            foreach (var cylatroObject in cylatroObjects)
            {
                foreach (var property in properties)
                {
                    // A missing value counts as empty, so every listed property is set afterwards,
                    // at least to an empty string.
                    string strToReplace = cylatroObject.GetStringOrDefault(property, null)??"";
                    strToReplace= mapping.Aggregate(strToReplace, (current, kvp) => current.Replace(kvp.Key, kvp.Value)  );
                    cylatroObject.SetValue(property, strToReplace);
                }
                // Each object is written once, after all its properties are replaced, and
                // unchanged objects are written as well.
                cylatroObject.updateInDB();
            }
        }
    }
}
