using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to change the comment on the condition of a return position. </summary>
    public class ChangeArtikelZustandKommentar : ChangePositionCommand
    {
        public ChangeArtikelZustandKommentar(RetoureId retoureId, RetourePosId positionId, string kommentar)
            : base(retoureId, positionId)
        {
            Kommentar = kommentar;
        }

        public string Kommentar { get; }
    }
}
