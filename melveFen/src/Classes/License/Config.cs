namespace melveFen.Classes.License
{
    /// <summary>
    /// What the licence server licenses.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The applications and modules that the licence server licenses.
        /// </summary>
        public enum Applications
        {
            WAWI,
            Artikelverwaltung,
            MultishopExtension,
            APP_TRACKING,
            APP_WMS,
            APP_WMS_MDE,
            APP_WMS_MHD,
            APP_WMS_RK,
            APP_WMS_VB,
            Kommissionierung,
            Light_PickByListPickByLight,
            Packtisch,
            Seriennummern,
            Unified_WMS_Mobile_Connector,
            VersandBoxen,
            VersandCenter,
            WMS,
            WMS_x_Installation,
            WmsWarenausgang,
            WmsWarenausgangLight,
            WmsWareneingang
        }
    }
}
