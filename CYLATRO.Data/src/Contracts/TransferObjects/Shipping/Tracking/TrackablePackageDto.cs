/*
 * Declares an empty class with no members, so it carries no data.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking
{
    public class TrackablePackageDto
    {
    }
}
