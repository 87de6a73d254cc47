namespace prireTec.classes.Models.Shipping.Enum.ParcelOne
{
    /// <summary>
    /// Die Versicherung eines Briefs mit ParcelOne, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl
    /// in den Einstellungen der Versandart.
    /// </summary>
    public enum ParcelOneLetterInsuranceTypes
    {
        None = 0,
        I25 = 1,
        I55 = 2,
    }
}
