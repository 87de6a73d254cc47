/*
 * Carries one customer record across a DataContract boundary. Every property is marked DataMember,
 * so DataContractSerializer writes and reads all of them, and a property added without the
 * attribute would be left out. Because the class implements IKundenAdresse, an instance can be
 * passed to KundenAdresseDto.ApplyProperties, which shares its key objects by reference. Clone is
 * the path that gives a copy separate key instances instead. Clone rebuilds only eight key
 * properties, so any other key-typed property stays shared between the original and the clone.
 */
using System;
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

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
        /// KundeKey, AdresseKey and IstStandardAdresse are among the members that
        /// KundenAdresseDto.ApplyProperties reads from an IKundenAdresse source.
        /// </summary>
        [DataMember]
        public KundeKey KundeKey { get; set; }

        [DataMember]
        public AdresseKey AdresseKey { get; set; }

        [DataMember]
        public INetKundeKey InetKundeKey { get; set; }

        [DataMember]
        public KundenKategorieKey KundenKategorieKey { get; set; }

        [DataMember]
        public string KundenNr { get; set; }

        [DataMember]
        public string Firma { get; set; }

        [DataMember]
        public string Anrede { get; set; }

        [DataMember]
        public string Titel { get; set; }

        [DataMember]
        public string Vorname { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Strasse { get; set; }

        [DataMember]
        public string Postleitzahl { get; set; }

        [DataMember]
        public string Ort { get; set; }

        [DataMember]
        public string Land { get; set; }

        [DataMember]
        public string Telefon { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string EMailAdresse { get; set; }

        /// <summary>
        /// Erstellt and Geburtstag are nullable, so a missing date stays null instead of turning
        /// into a default date, and MemberwiseClone copies that value as it is.
        /// </summary>
        [DataMember]
        public DateTime? Erstellt { get; set; }

        [DataMember]
        public string Mobil { get; set; }

        /// <summary>
        /// Rabatt, Provision and Skonto are decimals, which are value types, so MemberwiseClone
        /// already gives the clone its own copies.
        /// </summary>
        [DataMember]
        public decimal Rabatt { get; set; }

        [DataMember]
        public string UstId { get; set; }

        [DataMember]
        public bool Newsletter { get; set; }

        [DataMember]
        public string FirmaZusatz { get; set; }

        [DataMember]
        public string EbayName { get; set; }

        [DataMember]
        public EbayBuyerKey EbayBuyerKey { get; set; }

        [DataMember]
        public string AdresseZusatz { get; set; }

        [DataMember]
        public DateTime? Geburtstag { get; set; }

        [DataMember]
        public string Www { get; set; }

        [DataMember]
        public bool Gesperrt { get; set; }

        [DataMember]
        public KundenGruppeKey KundenGruppeKey { get; set; }

        [DataMember]
        public int Zahlungsziel { get; set; }

        /// <summary>
        /// Sprache holds a key object that Clone does not replace, so after cloning the original
        /// and the copy refer to the same SpracheKey instance.
        /// </summary>
        [DataMember]
        public SpracheKey Sprache { get; set; }

        [DataMember]
        public string LandIso { get; set; }

        [DataMember]
        public string Bundesland { get; set; }

        [DataMember]
        public string Herkunft { get; set; }

        [DataMember]
        public bool IstKassenKunde { get; set; }

        [DataMember]
        public string Hrnr { get; set; }

        [DataMember]
        public ZahlungsartKey ZahlungsartKey { get; set; }

        [DataMember]
        public int Debitorennr { get; set; }

        [DataMember]
        public string SteuerNr { get; set; }

        [DataMember]
        public int Kreditlimit { get; set; }

        [DataMember]
        public KundenDrucktextKey DrucktextKey { get; set; }

        [DataMember]
        public bool Mahnstopp { get; set; }

        [DataMember]
        public int Mahnrhythmus { get; set; }

        /// <summary>
        /// Like Sprache, KundeVonFirma is not rebuilt in Clone, so it remains shared between a
        /// KundeDto and its clone.
        /// </summary>
        [DataMember]
        public FirmaKey KundeVonFirma { get; set; }

        [DataMember]
        public bool Vertreter { get; set; }

        [DataMember]
        public decimal Provision { get; set; }

        [DataMember]
        public decimal Skonto { get; set; }

        [DataMember]
        public int SkontoInTagen { get; set; }

        [DataMember]
        public bool IstStandardAdresse { get; set; }

        [DataMember]
        public AdressTyp AdressTyp { get; set; }

        #endregion

        #region public

        #region ICloneable

        /// <summary>
        /// Keys that are null are recreated with key 0.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies strings, numbers, dates and enums. The key objects would
            // still be shared afterwards, so each one is replaced with a new instance below.
            var dtoClone = (KundeDto)MemberwiseClone();

            // Each key is rebuilt from its numeric field. A KundeKey with kKunde 42 becomes new
            // KundeKey(42), which is equal in value but a separate object, while a null KundeKey
            // becomes new KundeKey(0).
            dtoClone.KundeKey = new KundeKey(KundeKey?.kKunde ?? 0);
            dtoClone.AdresseKey = new AdresseKey(AdresseKey?.kAdresse ?? 0);
            dtoClone.KundenGruppeKey = new KundenGruppeKey(KundenGruppeKey?.kKundenGruppe ?? 0);
            // A null key comes back as a key object with 0, never as null. Code that reads the
            // clone should test for 0, not for null.
            dtoClone.KundenKategorieKey = new KundenKategorieKey(KundenKategorieKey?.kKundenKategorie ?? 0);
            dtoClone.DrucktextKey = new KundenDrucktextKey(DrucktextKey?.kKundenDrucktext ?? 0);
            dtoClone.EbayBuyerKey = new EbayBuyerKey(EbayBuyerKey?.kBuyer ?? 0);
            dtoClone.InetKundeKey = new INetKundeKey(InetKundeKey?.kInetKunde ?? 0);
            dtoClone.ZahlungsartKey = new ZahlungsartKey(ZahlungsartKey?.kZahlungsart ?? 0);

            // Clone returns object because ICloneable requires it, so callers cast the result back
            // to KundeDto.
            return dtoClone;
        }

        #endregion

        #endregion
    }
}
