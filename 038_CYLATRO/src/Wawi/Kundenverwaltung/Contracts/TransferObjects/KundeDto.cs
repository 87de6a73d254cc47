using System;
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;
using CYLATRO.Wawi.Editors.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects
{
    /// <summary>
    /// Holds one customer with its address for the edit dialog and for customer creation. Clone
    /// gives the copy its own key objects.
    /// </summary>
    [DataContract]
    public class KundeDto : ICloneable, IKundenAdresse
    {
        #region property region

        /// <summary>
        /// This is the only member marked DataMember.
        /// </summary>
        [DataMember]
        public KundeKey KundeKey { get; set; }

        public AdresseKey AdresseKey { get; set; }

        public INetKundeKey InetKundeKey { get; set; }

        public KundenKategorieKey KundenKategorieKey { get; set; }

        public string KundenNr { get; set; }

        public string Firma { get; set; }

        public string Anrede { get; set; }

        public string Titel { get; set; }

        public string Vorname { get; set; }

        public string Name { get; set; }

        public string Strasse { get; set; }

        public string Postleitzahl { get; set; }

        public string Ort { get; set; }

        public string Land { get; set; }

        public string Telefon { get; set; }

        public string Fax { get; set; }

        public string EMailAdresse { get; set; }

        public DateTime? Erstellt { get; set; }

        public string Mobil { get; set; }

        public decimal Rabatt { get; set; }

        public string UstId { get; set; }

        public bool Newsletter { get; set; }

        public string FirmaZusatz { get; set; }

        public string EbayName { get; set; }

        public EbayBuyerKey EbayBuyerKey { get; set; }

        public string AdresseZusatz { get; set; }

        public DateTime? Geburtstag { get; set; }

        public string Www { get; set; }

        public bool Gesperrt { get; set; }

        public KundenGruppeKey KundenGruppeKey { get; set; }

        public int Zahlungsziel { get; set; }

        public SpracheKey Sprache { get; set; }

        public string LandIso { get; set; }

        public string Bundesland { get; set; }

        public string Herkunft { get; set; }

        public bool IstKassenKunde { get; set; }

        public string Hrnr { get; set; }

        public ZahlungsartKey ZahlungsartKey { get; set; }

        public int Debitorennr { get; set; }

        public string SteuerNr { get; set; }

        public int Kreditlimit { get; set; }

        public KundenDrucktextKey DrucktextKey { get; set; }

        public bool Mahnstopp { get; set; }

        public int Mahnrhythmus { get; set; }

        public FirmaKey KundeVonFirma { get; set; }

        public bool Vertreter { get; set; }

        public decimal Provision { get; set; }

        public decimal Skonto { get; set; }

        public int SkontoInTagen { get; set; }

        public bool IstStandardAdresse { get; set; }

        public AdressTyp AdressTyp { get; set; }

        #endregion

        #region public

        #region ICloneable

        /// <summary>
        /// KundeKey, AdresseKey and KundenGruppeKey must be non-null here, because they are
        /// dereferenced directly. The other keys may be null and are recreated with key 0 in that
        /// case.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies strings, numbers, dates and enums. The key objects would
            // still be shared afterwards, so each one is replaced with a new instance below.
            var dtoClone = (KundeDto)MemberwiseClone();

            dtoClone.KundeKey = new KundeKey(KundeKey.kKunde);
            dtoClone.AdresseKey = new AdresseKey(AdresseKey.kAdresse);
            dtoClone.KundenGruppeKey = new KundenGruppeKey(KundenGruppeKey.kKundenGruppe);
            // A null key comes back as a key object with 0, never as null. Code that reads the
            // clone should test for 0, not for null.
            dtoClone.KundenKategorieKey = new KundenKategorieKey(KundenKategorieKey?.kKundenKategorie ?? 0);
            dtoClone.DrucktextKey = new KundenDrucktextKey(DrucktextKey?.kKundenDrucktext ?? 0);
            dtoClone.EbayBuyerKey = new EbayBuyerKey(EbayBuyerKey?.kBuyer ?? 0);
            dtoClone.InetKundeKey = new INetKundeKey(InetKundeKey?.kInetKunde ?? 0);
            dtoClone.ZahlungsartKey = new ZahlungsartKey(ZahlungsartKey?.kZahlungsart ?? 0);

            return dtoClone;
        }

        #endregion

        #endregion
    }
}
