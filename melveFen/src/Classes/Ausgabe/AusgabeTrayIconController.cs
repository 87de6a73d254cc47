namespace melveFen.Classes.Ausgabe
{
    /// <summary>
    /// The tray icons of the output (a running print or mail job shows one in the taskbar's notification area); the WMS
    /// turns them off per workstation, and on a remote desktop.
    /// </summary>
    public static class AusgabeTrayIconController
    {
        /// <summary>
        /// Whether the output shows no tray icons.
        /// Stand-in: the output of this build shows no tray icons, so nothing reads the setting yet.
        /// </summary>
        public static bool bDontShowTrays { get; set; }
    }
}
