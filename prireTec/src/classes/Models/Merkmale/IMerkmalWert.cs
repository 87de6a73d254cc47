namespace prireTec.classes.Models.Merkmale
{
    /// <summary>
    /// Ein Wert eines Merkmals (tMerkmalWert).
    /// </summary>
    public interface IMerkmalWert
    {
        /// <summary>Schlüssel des Werts (kMerkmalWert).</summary>
        int Pk { get; }

        /// <summary>Der Wert in der Standardsprache (tMerkmalWertSprache.cWert).</summary>
        string StandardSpracheWert { get; }
    }
}
