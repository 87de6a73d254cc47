/*
 * Reads the stored UstIdValidationDto for a KundeKey and VAT id, and saves one, returning a
 * UstIdValidationDto.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.VatCheck;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository
{
   public interface IUstIdValidationDataGateway
   {
      UstIdValidationDto GetVatValidation(KundeKey kunde, string vatId);
      UstIdValidationDto SaveValidation(UstIdValidationDto ustIdValidationDto);
   }
}
