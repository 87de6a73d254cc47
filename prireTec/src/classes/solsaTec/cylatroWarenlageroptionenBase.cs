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
    }
}
