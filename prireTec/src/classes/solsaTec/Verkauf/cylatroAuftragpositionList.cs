using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Die Positionen eines Auftrags (Verkauf.tAuftragPosition).
    /// </summary>
    public class cylatroAuftragpositionList : cylatroObjectList<cylatroAuftragposition>
    {
        /// <summary>Die Positionen des Auftrags.</summary>
        public static cylatroAuftragpositionList FindByAuftrag(int kAuftrag)
        {
            var lPositionen = new cylatroAuftragpositionList();
            lPositionen.fillListFromDB("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag", true, new pelriTix("@kAuftrag", kAuftrag));
            return lPositionen;
        }

        /// <summary>Die Positionen, die zur Stückliste mit dem Kopf kAuftragStueckliste gehören (der Kopf selbst eingeschlossen).</summary>
        public static cylatroAuftragpositionList FindByAuftragStueckliste(int? kAuftragStueckliste)
        {
            var lPositionen = new cylatroAuftragpositionList();
            lPositionen.fillListFromDB("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftragStueckliste = @kAuftragStueckliste", true,
                new pelriTix("@kAuftragStueckliste", kAuftragStueckliste ?? 0));
            return lPositionen;
        }

        /// <summary>
        /// Füllt die Liste mit den Positionen des Auftrags, die noch nicht ganz geliefert sind, jede mit ihrer gelieferten Menge
        /// (fAnzahlGeliefert: die Mengen ihrer Lieferscheinpositionen); <paramref name="bLeeren" /> leert die Liste vorher.
        /// </summary>
        public void fillNichtGeliefertePositionenByAuftrag(int kAuftrag, bool bLeeren)
        {
            fillListFromDB(
                "SELECT tAuftragPosition.*, ISNULL(Geliefert.fAnzahlGeliefert, 0) AS fAnzahlGeliefert FROM Verkauf.tAuftragPosition"
                + " LEFT JOIN (SELECT kBestellPos, SUM(fAnzahl) AS fAnzahlGeliefert FROM dbo.tLieferscheinPos GROUP BY kBestellPos) AS Geliefert"
                + " ON Geliefert.kBestellPos = tAuftragPosition.kAuftragPosition"
                + " WHERE tAuftragPosition.kAuftrag = @kAuftrag AND tAuftragPosition.fAnzahl > ISNULL(Geliefert.fAnzahlGeliefert, 0)",
                bLeeren, new pelriTix("@kAuftrag", kAuftrag));
        }

        /// <summary>Die Versandposition (<see cref="Positionstyp.Versand"/>); ohne eine eine neue, ungespeicherte Position.</summary>
        public cylatroAuftragposition Versandposition
        {
            get { return this.FirstOrDefault(oPosition => oPosition.Positionstyp == Positionstyp.Versand) ?? new cylatroAuftragposition(); }
        }
    }
}
