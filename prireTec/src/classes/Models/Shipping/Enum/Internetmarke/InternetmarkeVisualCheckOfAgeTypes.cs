namespace prireTec.classes.Models.Shipping.Enum.Internetmarke
{
    /// <summary>
    /// Das Alter der Sichtprüfung (Internetmarke), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum InternetmarkeVisualCheckOfAgeTypes
    {
        A16 = 0,
        A18 = 1
    }
}
