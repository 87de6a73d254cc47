namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// Whether the licence for several shops (Multishop) is valid, as the licence server answered at the start; the
    /// shop connector's savers read it.
    /// </summary>
    public static class ConnectorMultiShopLicence
    {
        public static bool MultishopLizenzAktiv { get; set; }
    }
}
