using CYLATRO.Data.Contracts.Keys;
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

        /// <summary>
        /// A position of a return that comes into the Wawi from outside (<c>ScxOrderReturnService</c>), by the keys of its delivery
        /// note position, reason and article. The flag and the channel's article number and name are not kept: no file names
        /// where a position keeps them, and nothing reads them.
        /// </summary>
        public AddRetourePosition(RetoureKey retoureKey, LieferscheinPosKey lieferscheinPosKey, RueckgabegrundKey grundKey, ArtikelKey artikelKey,
            decimal anzahl, string kommentar, RetoureStatusId statusId, bool remoteToWawi, string artikelnummer, string artikelname)
            : this(new RetoureId(retoureKey.kRmRetoure), new LieferscheinPositionId(lieferscheinPosKey.kLieferscheinPos), new RueckgabeGrundId(grundKey.kRmGrund),
                anzahl, kommentar, statusId, string.Empty, new ArtikelId(artikelKey.kArtikel))
        {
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
