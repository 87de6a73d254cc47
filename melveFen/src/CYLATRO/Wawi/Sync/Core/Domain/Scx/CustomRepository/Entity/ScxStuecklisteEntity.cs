using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>A component of a bill of materials (dbo.tStueckliste) and how many of it one parent holds.</summary>
public class ScxStuecklisteEntity
{
    [Column("kArtikel")]
    public int ArtikelId { get; set; }

    [Column("fAnzahl")]
    public decimal Anzahl { get; set; }
}
