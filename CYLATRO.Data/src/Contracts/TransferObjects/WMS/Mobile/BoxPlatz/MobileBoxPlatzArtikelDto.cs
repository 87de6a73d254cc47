/*
 * Declares an empty class; instances carry no fields or properties at all.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.BoxPlatz
{
    public class MobileBoxPlatzArtikelDto
    {
    }
}
