namespace prireTec.classes.Models.Shipping.Enum.InternetmarkeV2
{
    /// <summary>
    /// Die Zusatzleistung der Warenpost (Internetmarke Version 2), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum WarenpostAdditionalServices
    {
        None = 0,
        Tracked = 1,
        Signed = 2
    }
}
