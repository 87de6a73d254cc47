/*
 * Address record with contact, company and location fields, linked to a customer and an address by
 * internal numbers, plus a default flag.
 */
namespace melveFen.Classes.Adressen.Models;

internal interface IAdresse
{
    string AdresseZusatz { get; set; }
    
    string Anrede { get; set; }
    
    string Bundesland { get; set; }
    
    string EMail { get; set; }

    string Fax { get; set; }

    string Firma { get; set; }

    string FirmaZusatz { get; set; }

    int InterneKundennummer { get; set; }
    
    int InterneAdressennummer { get; set; }

    /// <summary>
    /// Marks this address as the default one.
    /// </summary>
    bool IstStandard { get; set; }
    
    /// <summary>
    /// Read-only integer form of the default flag for list-view columns; how IstStandard maps to
    /// this number is decided by each implementation.
    /// </summary>
    int IstStandardListView { get; }

    string LandISO { get; set; }

    string Mobil { get; set; }

    string Nachname { get; set; }

    string Ort { get; set; }

    string Postleitzahl { get; set; }

    string Strasse { get; set; }

    string Telefon { get; set; }

    string Titel { get; set; }

    string Vorname { get; set; }

}
