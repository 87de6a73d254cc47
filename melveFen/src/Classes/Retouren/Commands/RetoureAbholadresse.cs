using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	Where the goods of a new return are picked up: the delivery address of the order. </summary>
    public class RetoureAbholadresse
    {
        public RetoureAbholadresse(BestellungId bestellungId)
        {
            BestellungId = bestellungId;
        }

        /// <summary>The delivery address of the order with this key.</summary>
        public RetoureAbholadresse(VerkaufAuftragKey auftragKey) : this(new BestellungId(auftragKey.kAuftrag))
        {
        }

        public BestellungId BestellungId { get; }
    }
}
