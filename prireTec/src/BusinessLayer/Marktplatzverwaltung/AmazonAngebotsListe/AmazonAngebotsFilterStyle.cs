using System.ComponentModel;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe
{
    /// <summary>
    /// Which offers the offers list shows by their stock, channel and article: the choices of the first commit's old
    /// offers list (Forms/Amazon/PlattformVerwaltung/AmazonAngebote, its stock filter) with its texts, in its order; the
    /// old list's choices on the automatic price adjustment are left, as the list has no columns of it.
    /// </summary>
    public enum AmazonAngebotsFilterStyle
    {
        [Description("Alle Bestände")]
        Alle,

        [Description("Wawi verfügbar > Bestand Amazon")]
        WawiVerfuegbarGroesserBestandAmazon,

        [Description("Wawi verfügbar < Bestand Amazon")]
        WawiVerfuegbarKleinerBestandAmazon,

        [Description("Bestand Amazon = 0")]
        BestandAmazonNull,

        [Description("Bestand Amazon > 0")]
        BestandAmazonGroesserNull,

        [Description("Nur FBA Angebote")]
        NurFbaAngebote,

        [Description("Nur Nicht-FBA Angebote")]
        NurNichtFbaAngebote,

        [Description("Max Bestand unbeschränkt")]
        MaxBestandUnbeschraenkt,

        [Description("Max Bestand beschränkt")]
        MaxBestandBeschraenkt,

        [Description("Artikel nicht in Wawi vorhanden")]
        ArtikelNichtInWawi
    }
}
