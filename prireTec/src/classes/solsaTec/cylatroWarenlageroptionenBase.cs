namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tWarenLagerOptionen, die das Scannen im Lager bestimmen.
    /// </summary>
    public class cylatroWarenlageroptionenBase : cylatroObject
    {
        public cylatroWarenlageroptionenBase()
            : base("tWarenLagerOptionen", "kWarenLager")
        {
        }

        public int nChargen
        {
            get { return getInt("nChargen"); }
            set { set("nChargen", value); }
        }

        /// <summary>1: der Wareneingang wird mit dem Scanner erfasst.</summary>
        public int nUseScannerImWE
        {
            get { return getInt("nUseScannerImWE"); }
            set { set("nUseScannerImWE", value); }
        }

        public int nMHD
        {
            get { return getInt("nMHD"); }
            set { set("nMHD", value); }
        }

        /// <summary>1, wenn ein Scan in eine Box mehrere Artikel zugleich aufnehmen darf.</summary>
        public int nScanInMehrereArtikel
        {
            get { return getInt("nScanInMehrereArtikel"); }
            set { set("nScanInMehrereArtikel", value); }
        }

        /// <summary>Die Plätze, auf die der Wareneingang bucht (nBesondereWEPlaetze): alle oder nur die besonderen Eingangsplätze.</summary>
        public enum Platzarten
        {
            Keine = 0,
            EingangAusgang = 1
        }

        /// <summary>
        /// Woher der freie Wareneingang den Einkaufspreis nimmt, wenn er unbekannt ist (nFreierWeEKUnbekanntHandling).
        /// Namen und Zahlen aus den Schlüsseln der Texte (EinstellungenLagerResources: Aufzählung_Name_Zahl).
        /// </summary>
        public enum FreierWeEKUnbekanntHandling
        {
            EKManuellErfassen = 0,
            DEKVerwenden = 1,
            EKAusLiefArt = 2,
            EKAusLiefBest = 3
        }

        /// <summary>
        /// Ob der Wareneingang nach dem Lieferanten fragt (nKeineLiefNachfrage); Zahlen aus den Schlüsseln der Texte,
        /// 1 (der Text LiefNachfrageDeaktiv) heißt wie in der WMS-Seite der Lageroptionen.
        /// </summary>
        public enum KeineLiefNachfrage
        {
            LiefNachfrageKann = 0,
            Immer = 1,
            LiefNachfrageMuss = 2
        }

        /// <summary>In welcher Reihenfolge der Wareneingang die Plätze vorschlägt (nWePlatzSortierung); aus den Schlüsseln der Texte.</summary>
        public enum WePlatzSortierung
        {
            Zufall = 0,
            BisherigeBevorzugt = 1,
            Lagerplatzbezeichnung_aufsteigend = 2,
            Lagerplatzbezeichnung_absteigend = 3,
            Sortiernummer_aufsteigend = 4,
            Sortiernummer_absteigend = 5
        }
    }
}
