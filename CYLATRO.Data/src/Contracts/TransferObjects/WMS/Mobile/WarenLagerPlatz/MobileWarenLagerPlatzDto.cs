/*
 * Declares an empty class, so any instance of it carries no data.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz
{
    public class MobileWarenLagerPlatzDto
    {
    }
}
