/*
 * Declares ArtikelAuftragBestandDto, a transfer class with no properties of its own.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung
{
    public class ArtikelAuftragBestandDto
    {
    }
}
