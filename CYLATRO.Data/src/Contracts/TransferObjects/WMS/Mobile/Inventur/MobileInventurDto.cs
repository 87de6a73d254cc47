/*
 * Declares an empty class; it defines no fields, properties or methods.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Inventur
{
    public class MobileInventurDto
    {
    }
}
