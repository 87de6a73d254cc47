/*
 * Declares an empty class; instances hold no fields or properties at all.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.Kontakt
{
    public class KundenKontaktDto
    {
    }
}
