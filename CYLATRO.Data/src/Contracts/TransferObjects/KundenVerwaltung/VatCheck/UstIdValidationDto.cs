/*
 * Declares an empty class, so a new instance holds no data.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.VatCheck
{
    public class UstIdValidationDto
    {
    }
}
