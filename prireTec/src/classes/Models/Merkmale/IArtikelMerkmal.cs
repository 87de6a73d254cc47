namespace prireTec.classes.Models.Merkmale
{
    /// <summary>
    /// Ein Merkmal eines Artikels mit seinem Wert (tArtikelMerkmal).
    /// </summary>
    public interface IArtikelMerkmal
    {
        /// <summary>Das Merkmal (tArtikelMerkmal.kMerkmal).</summary>
        int MerkmalKey { get; }

        /// <summary>Der Wert des Merkmals (tArtikelMerkmal.kMerkmalWert).</summary>
        IMerkmalWert MerkmalWert { get; }
    }
}
