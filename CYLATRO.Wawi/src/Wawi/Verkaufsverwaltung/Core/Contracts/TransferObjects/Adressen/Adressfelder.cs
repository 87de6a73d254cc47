using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen
{
    /// <summary>
    /// Die Felder einer Adresse (in no file; written from its callers, the addresses that the order of a return takes over).
    /// </summary>
    public class Adressfelder : IAdressfelder
    {
        public string Firma { get; set; }

        public string FirmaZusatz { get; set; }

        public string Anrede { get; set; }

        public string Titel { get; set; }

        public string Vorname { get; set; }

        public string Name { get; set; }

        public string Strasse { get; set; }

        public string AdresseZusatz { get; set; }

        public string Postleitzahl { get; set; }

        public string Ort { get; set; }

        public string Bundesland { get; set; }

        public string Land { get; set; }

        public string LandIso { get; set; }

        public string Telefon { get; set; }

        public string Mobil { get; set; }

        public string Fax { get; set; }

        public string EMailAdresse { get; set; }

        public string UstId { get; set; }
    }
}
