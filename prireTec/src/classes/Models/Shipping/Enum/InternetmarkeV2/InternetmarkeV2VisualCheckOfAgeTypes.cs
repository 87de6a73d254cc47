namespace prireTec.classes.Models.Shipping.Enum.InternetmarkeV2
{
    /// <summary>
    /// Das Alter der Sichtprüfung (Internetmarke Version 2), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum InternetmarkeV2VisualCheckOfAgeTypes
    {
        A16 = 0,
        A18 = 1
    }
}
