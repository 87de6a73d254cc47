namespace lanvaFen.Registry
{
    /// <summary>Bereich der Einstellungsdatei.</summary>
    public enum NodePath
    {
        Settings
    }
}
