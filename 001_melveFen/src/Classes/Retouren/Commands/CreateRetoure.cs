using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to create a return with its positions. </summary>
    public class CreateRetoure : RetoureServiceCommand
    {
        public CreateRetoure(KundenId kundenId, RetoureAbholadresse abholadresse, WarenlagerId warenlagerId, FirmenId firmenId,
            HerkunftId herkunftId, BestellungId bestellungId, IEnumerable<AddRetourePosition> positionen)
            : base(RetoureId.New)
        {
            KundenId = kundenId;
            Abholadresse = abholadresse;
            WarenlagerId = warenlagerId;
            FirmenId = firmenId;
            HerkunftId = herkunftId;
            BestellungId = bestellungId;
            Positionen = positionen.ToList();
        }

        public KundenId KundenId { get; }

        public RetoureAbholadresse Abholadresse { get; }

        public WarenlagerId WarenlagerId { get; }

        public FirmenId FirmenId { get; }

        public HerkunftId HerkunftId { get; }

        public BestellungId BestellungId { get; }

        public IReadOnlyList<AddRetourePosition> Positionen { get; }
    }
}
