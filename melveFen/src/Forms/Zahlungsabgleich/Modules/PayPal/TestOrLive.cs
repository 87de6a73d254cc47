namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal
{
    /// <summary>
    /// Unterscheidung: Test oder Live Umgebung
    /// </summary>
    public enum TestOrLive
    {
        /// <summary>
        /// Test Umgebung
        /// </summary>
        Test,
        /// <summary>
        /// Live Umgebung
        /// </summary>
        Live
    }
}
