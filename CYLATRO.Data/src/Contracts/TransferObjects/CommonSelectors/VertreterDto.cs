/*
 * Declares an empty class, so an instance carries no values at all.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    public class VertreterDto
    {
    }
}
