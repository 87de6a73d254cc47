namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLagerArtikel: eine Seriennummer eines Artikels im Lager.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tLagerArtikel")]
    public partial class bririLia : bririLiaBase
    {
        public bririLia()
            : base("tLagerArtikel", "kLagerArtikel")
        {
        }

        /// <summary>Lädt die Seriennummer des Artikels, gleich wo sie ist (kLagerArtikel bleibt 0, wenn es sie nicht gibt).</summary>
        public void fillWithOneSerNoArt(int kArtikel, string cSeriennr)
        {
            fillFromDB("SELECT TOP (1) * FROM tLagerArtikel WHERE kArtikel = @kArtikel AND cSeriennr = @cSeriennr", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@cSeriennr", cSeriennr ?? ""));
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public int kLager
        {
            get { return getInt("kLager"); }
            set { set("kLager", value); }
        }

        public int kLagerOrt
        {
            get { return getInt("kLagerOrt"); }
            set { set("kLagerOrt", value); }
        }

        /// <summary>Einkaufspreis der Seriennummer.</summary>
        public double fEK
        {
            get { return getDouble("fEK"); }
            set { set("fEK", value); }
        }

        /// <summary>Auftragsposition, mit der die Seriennummer ausgeliefert wurde (0: im Lager).</summary>
        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        /// <summary>Lieferscheinposition, mit der die Seriennummer ausgeliefert wurde (0: im Lager).</summary>
        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }

        /// <summary>Lieferantenbestellung, mit der die Seriennummer eingegangen ist.</summary>
        public int kLieferantenbestellung
        {
            get { return getInt("kLieferantenbestellung"); }
            set { set("kLieferantenbestellung", value); }
        }
    }
}
