using System.ComponentModel;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe
{
    /// <summary>
    /// Which offers the offers list shows by the errors Amazon reported for them (the row's error count, which colours a
    /// row red); members and texts chosen, no file names them.
    /// </summary>
    public enum AmazonAngebotsFilterFehlerhafteAngebote
    {
        [Description("Alle Angebote")]
        Alle,

        [Description("Nur fehlerhafte Angebote")]
        NurFehlerhafte,

        [Description("Nur fehlerfreie Angebote")]
        NurFehlerfreie
    }
}
