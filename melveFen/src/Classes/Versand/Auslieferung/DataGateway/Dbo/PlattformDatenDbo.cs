/*
 * Row shape for a sales order's platform data: the order and platform id columns are read as
 * integers and turned into typed keys by their converters, while the platform type binds directly.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Annotations;
using melveFen.Classes.Versand.Auslieferung.DataGateway.Converter;
using prireTec.classes.solsaTec.cylatroPlattformBase;

namespace melveFen.Classes.Versand.Auslieferung.DataGateway.Dbo;

public class PlattformDatenDbo
{
    /// <summary>
    /// Because ConvertBack always constructs a key, this property is set even when the column holds
    /// 0.
    /// </summary>
    [Column("kAuftrag")]
    [Converter(typeof(VerkaufAuftragKeyKeyConverter))]
    public VerkaufAuftragKey? AuftragKey { get; set; }

    [Column("kPlattform")]
    [Converter(typeof(PlattformKeyConverter))]
    public PlattformKey? PlattformKey { get; set; }

    [Column("nPlattformTyp")]
    public Typ PlattformTyp { get; set; }
}
