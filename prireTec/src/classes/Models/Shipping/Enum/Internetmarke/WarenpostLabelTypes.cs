namespace prireTec.classes.Models.Shipping.Enum.Internetmarke
{
    /// <summary>
    /// Das Etikett der Warenpost (Internetmarke), wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum WarenpostLabelTypes
    {
        Internetmarke = 0,
        HarmonizedLabel = 1
    }
}
