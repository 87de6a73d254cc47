using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec
{
    public partial class jallaZa
    {
        /// <summary>Wahr bei einem Artikel, dessen Bestand geführt wird (<see cref="cLagerAktiv"/> = "Y").</summary>
        public bool IstLagerartikel
        {
            get { return Lagerartikel; }
            set { set("cLagerAktiv", value ? "Y" : "N"); }
        }

        /// <summary>Wahr, wenn die Werte der Variationen des Artikels einen eigenen Bestand führen (<see cref="cLagerVariation"/> = "Y").</summary>
        public bool IstLagervariation
        {
            get { return cLagerVariation == "Y"; }
            set { set("cLagerVariation", value ? "Y" : "N"); }
        }

        /// <summary>Wahr bei einer Stückliste (der Artikel hat eine, kStueckliste &gt; 0).</summary>
        public bool IstStückliste
        {
            get { return kStueckliste > 0; }
        }

        /// <summary>Wahr bei einem Artikel mit Variationen (Zeilen in teigenschaft).</summary>
        public bool IstVariationsartikel
        {
            get { return kArtikel > 0 && DB.getScalar("SELECT COUNT(*) FROM teigenschaft WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel)) != "0"; }
        }

        /// <summary>Die Art der Auftragsposition des Artikels: eine Stückliste oder ein Artikel.</summary>
        public Positionstyp GetPositionsTyp()
        {
            return IstStückliste ? Positionstyp.Stueckliste : Positionstyp.Artikel;
        }
    }
}
