namespace CYLATRO.Wawi.Warenlagerverwaltung.Core.Contracts.Domain.Models
{
    /// <summary>
    /// A warehouse.
    /// </summary>
    public interface IWarehouse
    {
    }
}
