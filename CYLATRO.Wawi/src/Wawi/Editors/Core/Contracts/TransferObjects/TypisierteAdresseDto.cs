/*
 * A mutable, serializable carrier of an address and its type that implements ITypisierteAdresse
 * with plain auto-properties. Under the DataContract attribute only members marked DataMember are
 * serialized, and here that is every property. ApplyProperties fills an instance from any
 * ITypisierteAdresse, which lets the address editor turn whatever implementation it is given into
 * this concrete type before editing.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects
{
    /// <summary>
    /// An address together with what it is used for.
    /// </summary>
    [DataContract]
    public class TypisierteAdresseDto : ITypisierteAdresse
    {
        /// <summary>
        /// A property added without DataMember is left out when the object is serialized.
        /// </summary>
        [DataMember]
        public AdressTyp AdressTyp { get; set; }

        [DataMember]
        public string Firma { get; set; }

        [DataMember]
        public string FirmaZusatz { get; set; }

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
        public string AdresseZusatz { get; set; }

        [DataMember]
        public string Postleitzahl { get; set; }

        [DataMember]
        public string Ort { get; set; }

        [DataMember]
        public string Bundesland { get; set; }

        [DataMember]
        public string Land { get; set; }

        [DataMember]
        public string LandIso { get; set; }

        [DataMember]
        public string Telefon { get; set; }

        [DataMember]
        public string Mobil { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string EMailAdresse { get; set; }

        [DataMember]
        public string UstId { get; set; }

        /// <summary>
        /// Copies the type and every address field of <paramref name="src" />.
        /// </summary>
        public void ApplyProperties(ITypisierteAdresse src)
        {
            // The type is overwritten along with the fields, so a type set before the call gives
            // way to src's. src must not be null, since every line reads from it.
            AdressTyp = src.AdressTyp;
            Firma = src.Firma;
            FirmaZusatz = src.FirmaZusatz;
            Anrede = src.Anrede;
            Titel = src.Titel;
            Vorname = src.Vorname;
            Name = src.Name;
            Strasse = src.Strasse;
            AdresseZusatz = src.AdresseZusatz;
            Postleitzahl = src.Postleitzahl;
            Ort = src.Ort;
            Bundesland = src.Bundesland;
            Land = src.Land;
            LandIso = src.LandIso;
            Telefon = src.Telefon;
            Mobil = src.Mobil;
            Fax = src.Fax;
            EMailAdresse = src.EMailAdresse;
            UstId = src.UstId;
        }
    }
}
