/*
 * Declares an empty class with no members, so it carries no values.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Artikel
{
    public class MobileArtikelDto
    {
    }
}
