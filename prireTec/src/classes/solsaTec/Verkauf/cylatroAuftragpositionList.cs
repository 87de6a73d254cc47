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

        /// <summary>Die Versandposition (<see cref="Positionstyp.Versand"/>); ohne eine eine neue, ungespeicherte Position.</summary>
        public cylatroAuftragposition Versandposition
        {
            get { return this.FirstOrDefault(oPosition => oPosition.Positionstyp == Positionstyp.Versand) ?? new cylatroAuftragposition(); }
        }
    }
}
