/*
 * Read-only company and address values from a VAT check provider, passed to UstIdCheckSuccess.
 */
namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck
{
   public interface IVatCheckProviderData
   {
      string CountryCode { get; }
      string VatNumber { get; }
      string VatNumberForeign { get; }
      string Firma { get; }
      string Ort { get; }
      string Plz { get; }
      string Strasse { get; }
   }
}
