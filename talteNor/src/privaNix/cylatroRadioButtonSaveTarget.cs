namespace privaNix
{
    /// <summary>
    /// Wohin ein <see cref="cylatroRadioButton"/> seinen Zustand speichert.
    /// </summary>
    public enum cylatroRadioButtonSaveTarget
    {
        None,
        Invisibly,
        Tag
    }
}
