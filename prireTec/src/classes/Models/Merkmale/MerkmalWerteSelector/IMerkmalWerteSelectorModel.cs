namespace prireTec.classes.Models.Merkmale.MerkmalWerteSelector
{
    /// <summary>
    /// Ein Eintrag im Baum der Merkmale und ihrer Werte: ein Merkmal oder ein Wert.
    /// </summary>
    public interface IMerkmalWerteSelectorModel
    {
        /// <summary>Der Schlüssel (kMerkmal oder kMerkmalWert); 0, solange er nicht gespeichert ist.</summary>
        int Pk { get; }

        /// <summary>Der Name in der Standardsprache, wie ihn der Baum zeigt.</summary>
        string StandardSpracheName { get; }
    }
}
