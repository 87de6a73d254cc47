using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

/// <summary>
/// Bildet das Ergebnis aus der Amazon.vorbereitetMultiPlattform ab.
/// </summary>
public class AmazonVorbereitetMultiPlattform
{
    /// <summary>
    /// Only the article key is a property; the other values are public string fields as they come
    /// back.
    /// </summary>
    public ArtikelKey ArtikelId { get; set; }

    public string cSellerSKU;
    public string kUser;
    public string nPlattform;
}
