namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// A storage place of a till's warehouse (<see cref="PosWarehouseService"/>): the warehouse and its place.
/// </summary>
public class PosWarehouse
{
    public int WarenlagerId { get; set; }

    public int WarenlagerPlatzId { get; set; }
}
