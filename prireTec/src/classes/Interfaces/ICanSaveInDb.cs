namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Objekt, das sich selbst in die Datenbank schreibt.
    /// </summary>
    public interface ICanSaveInDb
    {
        /// <summary>Schreibt das Objekt: neu oder geändert.</summary>
        void Save();
    }
}
