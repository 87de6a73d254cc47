using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to add a position to a return and book its goods into stock at once. </summary>
    public class AddRetourePositionAndEinlagern : AddRetourePosition
    {
        public AddRetourePositionAndEinlagern(RetoureId retoureId, LieferscheinPositionId lieferscheinPositionId, RueckgabeGrundId grundId,
            decimal anzahl, string kommentar, RetoureStatusId statusId, string zustandKommentar, ArtikelId artikelId, PositionEinlagern einlagern)
            : base(retoureId, lieferscheinPositionId, grundId, anzahl, kommentar, statusId, zustandKommentar, artikelId)
        {
            Einlagern = einlagern;
        }

        public PositionEinlagern Einlagern { get; }
    }
}
