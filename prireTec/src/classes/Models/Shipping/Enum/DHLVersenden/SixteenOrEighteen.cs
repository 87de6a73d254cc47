namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Ein Alter von 16 oder 18 Jahren, wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen.
    /// </summary>
    public enum SixteenOrEighteen
    {
        Sixteen = 0,
        Eighteen = 1
    }
}
