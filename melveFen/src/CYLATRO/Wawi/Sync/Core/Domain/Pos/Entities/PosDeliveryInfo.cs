using System.ComponentModel.DataAnnotations.Schema;
using melveFen.Classes.Versand.Auslieferung.Auftrag;

namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;

/// <summary>
/// A position of a POS order that is not delivered (<see cref="Repositories.PosDeliveryRepository.GetUnavailableDeliveryInfo"/>):
/// why it is blocked, and its warning. The type's name is chosen: its caller only reads its members.
/// </summary>
internal class PosDeliveryInfo
{
    [Column("kBestellPos")]
    public int BestellposId { get; set; }

    [Column("nSperrung")]
    public AuslieferungStatus.Ausliefern SperrungStatus { get; set; }

    [Column("nWarnung")]
    public AuslieferungStatus.WarnungAusliefern WarnungStatus { get; set; }
}
