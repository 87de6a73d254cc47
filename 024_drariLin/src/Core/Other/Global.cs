namespace drariLin.Core.Other
{
    /// <summary>
    /// What every controller shares while the tray program runs: one instance for the whole
    /// process.
    /// </summary>
    public class Global
    {
        private static Global instance;

        public static Global Instance
        {
            get { return instance ?? (instance = new Global()); }
        }
    }
}
