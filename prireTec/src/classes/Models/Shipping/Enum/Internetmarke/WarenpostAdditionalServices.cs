namespace prireTec.classes.Models.Shipping.Enum.Internetmarke
{
    /// <summary>
    /// Die Zusatzleistung der Warenpost (Internetmarke), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum WarenpostAdditionalServices
    {
        NONE = 0,
        TrackedLabel = 1,
        SignedLabel = 2
    }
}
