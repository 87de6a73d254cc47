using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to add a position to a return. </summary>
    public class AddRetourePosition : RetoureServiceCommand
    {
        public AddRetourePosition(RetoureId retoureId, LieferscheinPositionId lieferscheinPositionId, RueckgabeGrundId grundId, decimal anzahl,
            string kommentar, RetoureStatusId statusId, string zustandKommentar, ArtikelId artikelId)
            : base(retoureId)
        {
            LieferscheinPositionId = lieferscheinPositionId;
            GrundId = grundId;
            Anzahl = anzahl;
            Kommentar = kommentar;
            StatusId = statusId;
            ZustandKommentar = zustandKommentar;
            ArtikelId = artikelId;
        }

        public LieferscheinPositionId LieferscheinPositionId { get; }

        public RueckgabeGrundId GrundId { get; }

        public decimal Anzahl { get; }

        public string Kommentar { get; }

        public RetoureStatusId StatusId { get; }

        public string ZustandKommentar { get; }

        public ArtikelId ArtikelId { get; }
    }
}
