using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to change the external and internal comment of a return. </summary>
    public class ChangeComment : RetoureServiceCommand
    {
        public ChangeComment(RetoureId retoureId, string externerKommentar, string internerKommentar)
            : base(retoureId)
        {
            ExternerKommentar = externerKommentar;
            InternerKommentar = internerKommentar;
        }

        public string ExternerKommentar { get; }

        public string InternerKommentar { get; }
    }
}
