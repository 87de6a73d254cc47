namespace prireTec.BusinessLayer.Versandverwaltung.Pickliste
{
    /// <summary>
    /// Eine Pickliste (dbo.tPickliste) mit ihrem Lager und Stand, wie die Picklisten des Versands sie zeigen.
    /// </summary>
    public class PicklisteBase
    {
        /// <summary>
        /// Der Stand einer Pickliste: die Zahlen von <see cref="classes.solsaTec.cylatroPicklistestatusBase.Status"/>; keine Datei
        /// nennt die Zahl einer gelöschten Pickliste: gewählt 50, der nächste Schritt nach ausgeliefert (40).
        /// </summary>
        public enum Picklistenstatus
        {
            Angelegt = 10,
            Gepickt = 20,
            InBoxLiegt = 30,
            Ausgeliefert = 40,
            Deleted = 50
        }

        public int kPickliste { get; set; }

        public int kWarenlager { get; set; }

        /// <summary>Ob das Lager der Pickliste Lagerplätze verwaltet (ein WMS-Lager).</summary>
        public bool LagerplatzVerwaltung { get; set; }

        public int nStatus { get; set; }
    }
}
