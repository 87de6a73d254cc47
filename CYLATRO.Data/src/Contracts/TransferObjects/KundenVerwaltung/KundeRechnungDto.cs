/*
 * Declares an empty class; it defines no fields, properties or methods.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung
{
    public class KundeRechnungDto
    {
    }
}
