namespace privaNix
{
    /// <summary>
    /// Arten des Fortschrittsfensters von <see cref="cylatroMessageBoxManager"/>.
    /// </summary>
    public static class cylatroMessageBox_AltVonDirk
    {
        public enum cylatroMessageBoxMode
        {
            ProgressOnly
        }

        public enum cylatroProgressBarMode
        {
            Blocks
        }
    }
}
