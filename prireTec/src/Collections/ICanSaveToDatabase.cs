namespace prireTec.Collections
{
    /// <summary>
    /// Eine Datenquelle, die ihre Änderungen selbst in die Datenbank schreibt.
    /// </summary>
    public interface ICanSaveToDatabase
    {
        void SyncToDatabase();
    }
}
