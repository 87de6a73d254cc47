namespace CYLATRO.Wawi.Marktplatzverwaltung.Core.Types.AmazonAngebotsListe
{
    /// <summary>
    /// The state of an Amazon offer's article in the Wawi, as the offers list colours its row: the offer's deletion mark
    /// (pf_amazon_angebot_ext.nDelete) when it is set, else whether an article has the offer's SKU. The numbers are those
    /// of the first commit's old offers list (Forms/Amazon/PlattformVerwaltung/AmazonAngebote), whose colour rule gives
    /// nDelete itself (1: taken out of the range at the next sync) or 2 (no article with this number in the Wawi).
    /// </summary>
    public enum ArtikelstatusWawi
    {
        WarenAnAmazonUeberMehrereAuftraegeImportiert = 1,
        ArtikelWurdeNochNichtImportiert = 2
    }
}
