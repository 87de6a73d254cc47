namespace prireTec.classes.Models.Merkmale
{
    /// <summary>
    /// Ein Merkmal eines Artikels mit seinem Wert.
    /// </summary>
    public class ArtikelMerkmal : IArtikelMerkmal, IMerkmalWert
    {
        public ArtikelMerkmal(int merkmalKey, int merkmalWertPk, string standardSpracheWert)
        {
            MerkmalKey = merkmalKey;
            Pk = merkmalWertPk;
            StandardSpracheWert = standardSpracheWert;
        }

        public int MerkmalKey { get; }

        public IMerkmalWert MerkmalWert => this;

        public int Pk { get; }

        public string StandardSpracheWert { get; }

        /// <summary>Der Name des Merkmals (tMerkmal.cName), wo er mitgelesen wurde.</summary>
        public string MerkmalName { get; set; }
    }
}
