/*
 * Adds the AdresseKey, the KundeKey and the IstStandardAdresse flag to the typed address fields
 * that IKundeDataGateway's address methods take.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects
{
   public interface IKundenAdresse : ITypisierteAdresse, IAdressfelder
   {
      AdresseKey AdresseKey { get; set; }
      KundeKey KundeKey { get; set; }
      bool IstStandardAdresse { get; set; }
   }
}
