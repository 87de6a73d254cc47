namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// What a shop's connector can do, as the savers ask for it.
    /// </summary>
    public class ConnectorFunktion
    {
        /// <summary>Whether the connector keeps attributes per language.</summary>
        public bool AttributeMehrsprachig { get; set; }

        /// <summary>Whether the connector sends its products' active flag for the Wawi to take over (otherwise every product is active).</summary>
        public bool BerücksichtigeArtikelAktivFlag { get; set; }
    }
}
