using System.Collections.Generic;
using System.Linq;
using prireTec;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// The credit of returned positions: each position's quantity at its selling price; as the options say, the shipping
    /// costs of their orders (the order positions of type 2) and, for a returned component of a bill of materials whose head
    /// position is not returned itself, the head position's value in whole (once per head).
    /// </summary>
    public class RetourePreisCalculator
    {
        private const int nTypVersand = 2;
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

            var lieferscheinPositionen = DB.CreateAnonymousParameters("kLieferscheinPos",
                positionen.Select(position => (object)position.LieferscheinPosId.kLieferscheinPos).Distinct().ToList()).ToList();
            string cIn = string.Join(", ", lieferscheinPositionen.Select(parameter => parameter.ParameterName));
            decimal versandkosten = 0, stuecklisten = 0;
            if (optionen.VersandkostenErstatten)
            {
                versandkosten = Betrag("SELECT ISNULL(SUM(tbestellpos.nAnzahl * tbestellpos.fVKPreis), 0) FROM tbestellpos WHERE tbestellpos.nType = " + nTypVersand +
                    " AND tbestellpos.tBestellung_kBestellung IN (SELECT Pos.tBestellung_kBestellung FROM tLieferscheinPos " +
                    "JOIN tbestellpos Pos ON Pos.kBestellPos = tLieferscheinPos.kBestellPos WHERE tLieferscheinPos.kLieferscheinPos IN (" + cIn + "))",
                    lieferscheinPositionen);
            }
            if (optionen.StuecklisteKomplettGutschreiben)
            {
                stuecklisten = Betrag("SELECT ISNULL(SUM(Kopf.nAnzahl * Kopf.fVKPreis), 0) FROM tbestellpos Kopf WHERE Kopf.kBestellPos IN (" +
                    "SELECT Pos.kBestellStueckliste FROM tLieferscheinPos JOIN tbestellpos Pos ON Pos.kBestellPos = tLieferscheinPos.kBestellPos " +
                    "WHERE tLieferscheinPos.kLieferscheinPos IN (" + cIn + ") AND Pos.kBestellStueckliste > 0 AND Pos.kBestellStueckliste <> Pos.kBestellPos) " +
                    "AND Kopf.kBestellPos NOT IN (SELECT tLieferscheinPos.kBestellPos FROM tLieferscheinPos WHERE tLieferscheinPos.kLieferscheinPos IN (" + cIn + "))",
                    lieferscheinPositionen);
            }
            return new RetourePreis(warenwert, versandkosten, stuecklisten);
        }

        private static decimal Betrag(string cSQL, List<pelriTix> aParameter)
        {
            decimal betrag;
            return decimal.TryParse(DB.getScalar(cSQL, aParameter.ToArray()), out betrag) ? betrag : 0;
        }
    }
}
