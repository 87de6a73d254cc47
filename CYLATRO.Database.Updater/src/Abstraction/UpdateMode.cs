namespace CYLATRO.Database.Update.Abstraction
{
    /// <summary>
    /// Ob ein Update mit Oberfläche läuft; ohne Oberfläche laufen die Aufgaben mit Dialogen nicht.
    /// </summary>
    public enum UpdateMode
    {
        Interactive,
        Silent
    }
}
