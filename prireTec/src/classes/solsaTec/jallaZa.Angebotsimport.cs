using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>Was der eBay-Angebotsimport an einem Artikel liest.</summary>
    public partial class jallaZa
    {
        /// <summary>Ein Teilmengenartikel (tArtikel.nIstTeilmengenArtikel, wie der Amazon-Artikelimport es liest).</summary>
        public bool IstTeilmengenArtikel => GetInt32OrDefault("nIstTeilmengenArtikel") == 1;

        /// <summary>Die Variationswerte des Kindartikels: die Zeilen seiner Kombination (tEigenschaftKombiWert).</summary>
        public List<cylatroEigenschaftkombiwert> EigenschaftkombiWerte
        {
            get
            {
                var lWerte = new cylatroEigenschaftkombiwertList();
                lWerte.fillListFromDB("SELECT * FROM dbo.tEigenschaftKombiWert WHERE kEigenschaftKombi = @kEigenschaftKombi", true,
                    new pelriTix("@kEigenschaftKombi", kEigenschaftKombi));
                return lWerte.lObject;
            }
        }

        /// <summary>Der Name eines Kindartikels: der Name des Vaters mit den Werten seiner Variationen.</summary>
        public static string getNameVariation(string cName, string[] aWerte)
        {
            return aWerte.Length == 0 ? cName : cName + " " + string.Join(" ", aWerte);
        }
    }
}
