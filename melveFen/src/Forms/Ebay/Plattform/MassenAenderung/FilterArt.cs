namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    /// <summary>
    /// What the bulk update window's filter looks at (<see cref="MassenUpdate"/>'s simple filter: listings; its full filter:
    /// templates, the default).
    /// </summary>
    public enum FilterArt
    {
        Angebot,
        Angebotsvorlage
    }
}
