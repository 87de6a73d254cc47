namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Wert, der zu einem Datensatz gehört (ein eigenes Feld eines Kunden, Auftrags, einer Firma): nach einer Änderung
    /// überträgt er sie in den Datensatz und speichert ihn (001 IDynamicProperty und die eigenen Felder).
    /// </summary>
    public interface ICanUpdateParentAndSaveInDb
    {
        /// <summary>Überträgt den Wert in den Datensatz und speichert ihn.</summary>
        void UpdateParentAndSaveInDb();
    }
}
