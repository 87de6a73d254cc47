/*
 * Declares an empty class, so a new instance carries no data.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.ErweiterteSuche
{
    public class KundeErweiterteSucheFilterDto
    {
    }
}
