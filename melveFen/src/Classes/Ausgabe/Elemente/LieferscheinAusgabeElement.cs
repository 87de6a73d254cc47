using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Delivery notes, keyed by kLieferschein, as an output element; the invoices of their orders are its child.</summary>
    public class LieferscheinAusgabeElement : AusgabeVaterElementList<cylatroLieferschein, int>
    {
        private IAusgabeKindElement _rechnungen;

        public LieferscheinAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public LieferscheinAusgabeElement(int key) : base(key)
        {
        }

        public LieferscheinAusgabeElement(IList<cylatroLieferschein> elemente) : base(elemente)
        {
        }

        public LieferscheinAusgabeElement(cylatroLieferschein element) : base(element)
        {
        }

        /// <summary>The delivery note, as the order import prints it; its invoices are read through the record layer.</summary>
        public LieferscheinAusgabeElement(cylatroLieferschein element, CYLATRO.Database.IDatabaseConnection connection) : this(element)
        {
        }

        /// <summary>The invoices of the delivery notes' orders, each once; orders without an invoice have none.</summary>
        public IAusgabeKindElement Rechnungen
        {
            get
            {
                return _rechnungen ?? (_rechnungen = new AusgabeKindElementList<cylatroRechnung>(InterneId + 1, "Rechnungen",
                    () => Vorgänge.Select(lieferschein => new cylatroBestellung(lieferschein.kBestellung).tRechnung_kRechnung)
                                  .Where(kRechnung => kRechnung > 0)
                                  .Distinct()
                                  .Select(kRechnung => new cylatroRechnung(kRechnung))
                                  .ToList(),
                    () => Keys.Count));
            }
        }

        public override string Name => "Lieferschein";

        public override IEnumerable<IAusgabeKindElement> KindElemente => new[] { Rechnungen };

        protected override int GetKey(cylatroLieferschein oVorgang)
        {
            return oVorgang.kLieferschein;
        }

        protected override IEnumerable<cylatroLieferschein> GetVorgänge()
        {
            return Keys.Select(kLieferschein => new cylatroLieferschein(kLieferschein)).Where(lieferschein => lieferschein.FilledFromDB);
        }
    }
}
