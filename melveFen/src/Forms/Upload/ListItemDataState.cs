namespace melveFen.Forms.Upload
{
    /// <summary>
    /// verschiedene Stati des Download (Listview <see cref="ucDownloadModule"/>)
    /// </summary>
    public enum ListItemDataState
    {
        /// <summary>
        /// bereit zum Download
        /// </summary>
        Ready,
        /// <summary>
        /// in der Warteschlange
        /// </summary>
        Queue,
        /// <summary>
        /// läd gerade herunter
        /// </summary>
        Downloading,
        /// <summary>
        /// Download bereits getätigt
        /// </summary>
        Downloaded,
        /// <summary>
        /// Downloadvorgang wurde Abgebrochen
        /// </summary>
        Cancelled
    }
}
