namespace prireTec.classes.Models.Ebay
{
    /// <summary>
    /// Die Antwort des eBay-Designservice auf die Frage nach der Bildadresse eines Angebots (IEACalls.EbayGetPictureURL);
    /// keine Datei nennt ihren Inhalt, und niemand liest sie.
    /// </summary>
    public class PictureURLResult
    {
    }
}
