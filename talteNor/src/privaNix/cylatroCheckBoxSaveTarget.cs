namespace privaNix
{
    /// <summary>
    /// Wohin ein <see cref="cylatroCheckBox"/> seinen Zustand speichert.
    /// </summary>
    public enum cylatroCheckBoxSaveTarget
    {
            Base,
            Database,
            Default,
            DontSave,
            Invisibly,
            NoSave,
            None,
            Nothing,
            Sitzung,
            Tag,
            UserConfig
    }
}
