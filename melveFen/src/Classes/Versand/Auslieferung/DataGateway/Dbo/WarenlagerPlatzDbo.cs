using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Versand.Auslieferung.DataGateway.Dbo;

/// <summary>
/// Der Lagerplatz eines Lagers, auf den die Gutscheine eines überverkauften Artikels eingebucht werden.
/// </summary>
public class WarenlagerPlatzDbo
{
    public WarenlagerKey WarenlagerKey { get; set; }

    public WarenLagerPlatzKey WarenLagerPlatzKey { get; set; }
}
