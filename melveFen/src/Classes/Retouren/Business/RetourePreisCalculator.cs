using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// The credit of returned positions: each position's quantity at its selling price; as the options say, the shipping
    /// costs of their orders and, for a returned component of a bill of materials whose head position is not returned
    /// itself, the head position's value in whole (once per head). The delivery note lines, their orders and the bills
    /// of materials are those of the first commit's <see cref="RetourePositionQueries"/>.
    /// </summary>
    public class RetourePreisCalculator
    {
        private readonly List<IRetourePosition> positionen;

        public RetourePreisCalculator(IEnumerable<IRetourePosition> positionen)
        {
            this.positionen = (positionen ?? Enumerable.Empty<IRetourePosition>()).ToList();
        }

        public RetourePreis GetGesamtpreis(RetourePreisCalculatorOptions optionen)
        {
            decimal warenwert = positionen.Sum(position => position.Quantity * position.VKPreis);
            if (positionen.Count == 0 || !optionen.VersandkostenErstatten && !optionen.StuecklisteKomplettGutschreiben)
                return new RetourePreis(warenwert, 0, 0);

            var queries = new RetourePositionQueries();
            var lieferscheinPositionen = queries.QueryLieferscheinPositionen(positionen).ToList();
            decimal versandkosten = 0, stuecklisten = 0;
            if (optionen.VersandkostenErstatten)
            {
                versandkosten = queries.GetAuftraegeForLieferscheinPositionen(lieferscheinPositionen).Sum(auftrag => auftrag.VersandkostenBrutto);
            }
            if (optionen.StuecklisteKomplettGutschreiben)
            {
                stuecklisten = lieferscheinPositionen
                    .Where(kopf => kopf.IstStueckliste
                                   && !queries.GetRetourenPositionenForLieferscheinPosition(positionen, kopf).Any()
                                   && queries.GetLieferscheinPositionenForStuecklistenKomponenten(lieferscheinPositionen, kopf)
                                       .Any(komponente => queries.GetRetourenPositionenForLieferscheinPosition(positionen, komponente).Any()))
                    .Sum(kopf => kopf.Auftragsmenge * kopf.Preis * kopf.RabattFaktor);
            }
            return new RetourePreis(warenwert, versandkosten, stuecklisten);
        }
    }
}
