using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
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

        /// <summary>
        /// A return that comes into the Wawi from outside (an SCX channel's return, as <c>ScxOrderReturnService</c> creates it), by
        /// the keys of its customer, warehouse, company and order. The flag and the order's number on the channel are not kept: no
        /// file names where a return keeps them, and nothing reads them.
        /// </summary>
        public CreateRetoure(KundeKey kundeKey, RetoureAbholadresse abholadresse, WarenlagerKey warenlagerKey, FirmaKey firmaKey,
            HerkunftId herkunftId, bool remoteToWawi, VerkaufAuftragKey auftragKey, string orderNumberExtern, IEnumerable<AddRetourePosition> positionen)
            : this(new KundenId(kundeKey.kKunde), abholadresse, new WarenlagerId(warenlagerKey.kWarenlager), new FirmenId(firmaKey.kFirma), herkunftId,
                new BestellungId(auftragKey.kAuftrag), positionen)
        {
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
