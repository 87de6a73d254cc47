namespace prireTec.classes.Models.Shipping.Enum.InternetmarkeV2
{
    /// <summary>
    /// Das Etikett der Warenpost (Internetmarke Version 2), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum WarenpostLabelTypes
    {
        InternetmarkeV2 = 0,
        HarmonizedLabel = 1
    }
}
