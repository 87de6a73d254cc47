/*
 * Declares the eighteen settable string fields of an address. ITypisierteAdresse adds the type,
 * and both the address editor's field-by-field comparison and TypisierteAdresseDto.ApplyProperties
 * go through every one of these fields, so a field added here has to be added in both places.
 */
namespace CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects
{
    /// <summary>
    /// The fields of a postal address with its contact data.
    /// </summary>
    public interface IAdressfelder
    {
        string Firma { get; set; }

        string FirmaZusatz { get; set; }

        string Anrede { get; set; }

        string Titel { get; set; }

        string Vorname { get; set; }

        string Name { get; set; }

        string Strasse { get; set; }

        string AdresseZusatz { get; set; }

        string Postleitzahl { get; set; }

        string Ort { get; set; }

        string Bundesland { get; set; }

        string Land { get; set; }

        string LandIso { get; set; }

        string Telefon { get; set; }

        string Mobil { get; set; }

        string Fax { get; set; }

        string EMailAdresse { get; set; }

        string UstId { get; set; }
    }
}
