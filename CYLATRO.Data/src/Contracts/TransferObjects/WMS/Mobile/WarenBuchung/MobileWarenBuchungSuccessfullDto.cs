/*
 * Declares an empty class; any instance holds no fields or properties.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenBuchung
{
    public class MobileWarenBuchungSuccessfullDto
    {
    }
}
