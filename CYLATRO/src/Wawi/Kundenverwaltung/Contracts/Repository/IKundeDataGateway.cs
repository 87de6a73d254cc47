/*
 * Data-access contract for records keyed by KundeKey. Read methods return lists or single DTOs for
 * one KundeKey. Write methods take DTOs, keys or address collections and report their outcome as
 * bool, except CreateKunde, which returns the new KundeKey that CreateAdressen then needs. Three
 * methods work with debitor numbers: one checks a number against other customers, one returns the
 * next free number and one lists numbers that occur more than once.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository
{
   public interface IKundeDataGateway
   {
      List<KundeAuftragDto> GetKundenAuftraege(KundeKey kunde);
      List<KundeVerkaufterArtikelDto> GetVerkaufteArtikel(KundeKey kunde);
      List<KundeRechnungskorrekturDto> GetRechnungsKorrekturen(KundeKey kunde);
      List<KundeRechnungDto> GetRechnungen(KundeKey kundeKey);
      List<KundeAngebotDto> GetKundenAngebote(KundeKey kundeKey);
      KundeDto GetKunde(KundeKey kunde);
      KundeNameDto GetKundenName(KundeKey kundeKey);
      List<KundePaketDto> GetPakete(KundeKey kunde);
      List<KundeRetoureDto> GetRetouren(KundeKey kunde);
      List<KundeAbonnementDto> GetAbonnements(KundeKey kunde);
      List<KundenAdresseDto> GetAdressen(KundeKey kunde);
      List<KundenNummerDto> GetExistingKundenNummern(string kundenNummer);
      KundeKey CreateKunde(KundeDto kunde);
      bool UpdateKunde(KundeDto kunde);
      bool DeleteKunde(KundeKey kunde);
      bool CreateAdressen(KundeKey kundeKey, IEnumerable<IKundenAdresse> adressen);
      bool UpdateAdressen(IEnumerable<IKundenAdresse> adressen);
      bool DeleteAdressen(IEnumerable<AdresseKey> adresseKey);
      List<KundeDrucktextDto> GetDrucktexte();
      List<AuftragsFarbeDto> GetAuftragsfarben();
      /// <summary>
      /// The KundeKey is passed so that a number held by the given customer itself can be told
      /// apart from one held by a different customer.
      /// </summary>
      bool DifferentCustomerHasDebitorenNummer(int debitorenNummer, KundeKey kundeKey);
      int GetNextFreeDebitorenNummer();
      IReadOnlyList<int> GetDebitorenNummerDuplicates();
      bool KundeExists(KundeKey kundeKey);
      IReadOnlyList<LabelKey> GetAssignedLabels(KundeKey kundeKey);
   }
}
