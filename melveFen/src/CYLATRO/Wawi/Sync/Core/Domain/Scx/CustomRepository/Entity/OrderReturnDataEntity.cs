using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>A Wawi return (dbo.tRMRetoure) that the seller handed a channel, with its number and its order's (in no file, written from the return service).</summary>
public class OrderReturnDataEntity
{
    [Column("kRMRetoure")]
    public int? ReferenceId { get; set; }

    [Column("cRetoureNr")]
    public string Reference { get; set; }

    [Column("cAuftragsNr")]
    public string Auftragsnummer { get; set; }
}
