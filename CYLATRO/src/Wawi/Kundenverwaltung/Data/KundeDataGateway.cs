using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Kundenverwaltung.Data
{
    /// <summary>
    /// Liest einen Kunden aus tKunde mit seiner Standard-Rechnungsadresse aus tAdresse (in no file; written from its one caller in the build, the order
    /// that a return creates with the customer's billing address: <c>RetoureAuftragFactory</c>). The other members have no
    /// caller in the build.
    /// </summary>
    public class KundeDataGateway : IKundeDataGateway
    {
        /// <summary>Der Kunde mit der Anschrift und den Kontaktdaten seiner Rechnungsadresse; ein unbekannter Schlüssel gibt einen leeren Kunden.</summary>
        public KundeDto GetKunde(KundeKey kunde)
        {
            var oKunde = new cylatroKunde(kunde.kKunde);
            var oAdresse = cylatroKunde.GetRechnungsAdresse(kunde.kKunde) ?? new cylatroAdresse();
            return new KundeDto
            {
                KundeKey = new KundeKey(oKunde.kKunde),
                KundenNr = oKunde.cKundenNr,
                Firma = oAdresse.cFirma,
                Vorname = oAdresse.cVorname,
                Name = oAdresse.cName,
                Strasse = oAdresse.cStrasse,
                AdresseZusatz = oAdresse.cAdressZusatz,
                Postleitzahl = oAdresse.cPLZ,
                Ort = oAdresse.cOrt,
                Bundesland = oAdresse.cBundesland,
                Land = oAdresse.cLand,
                LandIso = oAdresse.cISO,
                Telefon = oAdresse.cTel,
                EMailAdresse = oAdresse.cMail,
                UstId = oAdresse.cUSTID
            };
        }

        // stand-in: no caller in the build.
        public List<KundeAuftragDto> GetKundenAuftraege(KundeKey kunde) => throw new NotSupportedException(nameof(GetKundenAuftraege));

        // stand-in: no caller in the build.
        public List<KundeVerkaufterArtikelDto> GetVerkaufteArtikel(KundeKey kunde) => throw new NotSupportedException(nameof(GetVerkaufteArtikel));

        // stand-in: no caller in the build.
        public List<KundeRechnungskorrekturDto> GetRechnungsKorrekturen(KundeKey kunde) => throw new NotSupportedException(nameof(GetRechnungsKorrekturen));

        // stand-in: no caller in the build.
        public List<KundeRechnungDto> GetRechnungen(KundeKey kundeKey) => throw new NotSupportedException(nameof(GetRechnungen));

        // stand-in: no caller in the build.
        public List<KundeAngebotDto> GetKundenAngebote(KundeKey kundeKey) => throw new NotSupportedException(nameof(GetKundenAngebote));

        // stand-in: no caller in the build.
        public KundeNameDto GetKundenName(KundeKey kundeKey) => throw new NotSupportedException(nameof(GetKundenName));

        // stand-in: no caller in the build.
        public List<KundePaketDto> GetPakete(KundeKey kunde) => throw new NotSupportedException(nameof(GetPakete));

        // stand-in: no caller in the build.
        public List<KundeRetoureDto> GetRetouren(KundeKey kunde) => throw new NotSupportedException(nameof(GetRetouren));

        // stand-in: no caller in the build.
        public List<KundeAbonnementDto> GetAbonnements(KundeKey kunde) => throw new NotSupportedException(nameof(GetAbonnements));

        // stand-in: no caller in the build.
        public List<KundenAdresseDto> GetAdressen(KundeKey kunde) => throw new NotSupportedException(nameof(GetAdressen));

        // stand-in: no caller in the build.
        public List<KundenNummerDto> GetExistingKundenNummern(string kundenNummer) => throw new NotSupportedException(nameof(GetExistingKundenNummern));

        // stand-in: no caller in the build.
        public KundeKey CreateKunde(KundeDto kunde) => throw new NotSupportedException(nameof(CreateKunde));

        // stand-in: no caller in the build.
        public bool UpdateKunde(KundeDto kunde) => throw new NotSupportedException(nameof(UpdateKunde));

        // stand-in: no caller in the build.
        public bool DeleteKunde(KundeKey kunde) => throw new NotSupportedException(nameof(DeleteKunde));

        // stand-in: no caller in the build.
        public bool CreateAdressen(KundeKey kundeKey, IEnumerable<IKundenAdresse> adressen) => throw new NotSupportedException(nameof(CreateAdressen));

        // stand-in: no caller in the build.
        public bool UpdateAdressen(IEnumerable<IKundenAdresse> adressen) => throw new NotSupportedException(nameof(UpdateAdressen));

        // stand-in: no caller in the build.
        public bool DeleteAdressen(IEnumerable<AdresseKey> adresseKey) => throw new NotSupportedException(nameof(DeleteAdressen));

        // stand-in: no caller in the build.
        public List<KundeDrucktextDto> GetDrucktexte() => throw new NotSupportedException(nameof(GetDrucktexte));

        // stand-in: no caller in the build.
        public List<AuftragsFarbeDto> GetAuftragsfarben() => throw new NotSupportedException(nameof(GetAuftragsfarben));

        // stand-in: no caller in the build.
        public bool DifferentCustomerHasDebitorenNummer(int debitorenNummer, KundeKey kundeKey) => throw new NotSupportedException(nameof(DifferentCustomerHasDebitorenNummer));

        // stand-in: no caller in the build.
        public int GetNextFreeDebitorenNummer() => throw new NotSupportedException(nameof(GetNextFreeDebitorenNummer));

        // stand-in: no caller in the build.
        public IReadOnlyList<int> GetDebitorenNummerDuplicates() => throw new NotSupportedException(nameof(GetDebitorenNummerDuplicates));

        // stand-in: no caller in the build.
        public bool KundeExists(KundeKey kundeKey) => throw new NotSupportedException(nameof(KundeExists));

        // stand-in: no caller in the build.
        public IReadOnlyList<LabelKey> GetAssignedLabels(KundeKey kundeKey) => throw new NotSupportedException(nameof(GetAssignedLabels));
    }
}
