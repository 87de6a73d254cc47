/*
 * Declares an empty class; instances of it carry no fields or properties.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.Ebay
{
    public class EbayUserDto
    {
    }
}
