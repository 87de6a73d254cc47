/*
 * Declares an empty class, so an instance of it holds no data.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Vorgabe
{
    public class MobileVorgabeDto
    {
    }
}
