namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Eine gespeicherte Einstellung der Versandschnittstelle einer Versandart (tVersandschnittstellenkonfiguration).
    /// </summary>
    public interface ICylatroVersandschnittstellenkonfiguration
    {
        int kVersandArt { get; }

        string cKey { get; }

        string cValue { get; }
    }
}
