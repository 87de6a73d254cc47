namespace melveFen.Forms.Einstellungen.Globale
{
    /// <summary>
    /// The names of the two log check boxes of <see cref="DebugEinstellungenControl"/>, which <see cref="GlobaleEinstellungen"/>
    /// looks up to forward their changes.
    /// </summary>
    internal static class Strings
    {
        /// <summary>The check box that switches the Wawi's own log file on.</summary>
        public const string btnWIDBID = "LogCreateCheckBox";

        /// <summary>The check box that keeps the shop's log files.</summary>
        public const string btnJTLBID = "WebshopLogFilesActivateCheckBox";
    }
}
