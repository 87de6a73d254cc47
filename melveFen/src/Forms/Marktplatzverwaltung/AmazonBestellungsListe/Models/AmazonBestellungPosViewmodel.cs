using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models;

/// <summary>
/// A position of the chosen Amazon order in the orders list (in no file of the first commit): the columns and colours of
/// the orders to update's positions, with the position's key and customisation page that the list's actions read.
/// </summary>
public class AmazonBestellungPosViewmodel : AmazonAbgleichBestellungPosViewModel
{
    public AmazonBestellungPosViewmodel(AmazonBestellungPosBase business)
        : base(business)
    {
        Business = business;
    }

    public new AmazonBestellungPosBase Business { get; }

    /// <summary>The customisation page of the position at Amazon (none: not customised).</summary>
    public string CustomUrl => Business.CustomUrl;
}
