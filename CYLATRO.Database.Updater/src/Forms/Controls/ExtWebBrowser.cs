namespace CYLATRO.Database.Updater.Forms.Controls
{
    /// <summary>
    /// Stellt ein Browser-Steuerelement bereit.
    /// </summary>
    public class ExtWebBrowser : System.Windows.Forms.WebBrowser
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ExtWebBrowser" />-Klasse.
        /// </summary>
        public ExtWebBrowser()
            : base()
        {
            // Loads an empty page on creation, so the control holds a blank document before any
            // other content is navigated to.
            this.Navigate("about:blank");
        }

        private bool _renavigating = false;
    }
}
