/*
 * Records a VAT id check result for kKunde. Only a success also carries provider data.
 */
namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck
{
   public interface IUstIdValidationWriterService
   {
      void UstIdCheckSuccess(int kKunde, string vatId, IVatCheckProviderData data);
      void UstIdCheckFailed(int kKunde, string vatId);
   }
}
