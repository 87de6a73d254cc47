/*
 * Declares ArtikelEbayPreisDto, a transfer class with no properties of its own.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    public class ArtikelEbayPreisDto
    {
    }
}
