/*
 * IDhlGkvApi3Properties inherits this, so API 3 has bulk freight through Bulkfreight.
 */
namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Sperrgut.
    /// </summary>
    public interface IBulkfreightProperties
    {
        bool Bulkfreight { get; set; }
    }
}
