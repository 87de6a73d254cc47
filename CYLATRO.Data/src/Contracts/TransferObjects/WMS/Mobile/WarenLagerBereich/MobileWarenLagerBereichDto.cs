/*
 * Declares an empty class with no members, so it holds no values.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich
{
    public class MobileWarenLagerBereichDto
    {
    }
}
