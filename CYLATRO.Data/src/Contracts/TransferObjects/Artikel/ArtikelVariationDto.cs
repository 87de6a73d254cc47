/*
 * Declares ArtikelVariationDto, a transfer class with no properties of its own.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.Artikel
{
    public class ArtikelVariationDto
    {
    }
}
