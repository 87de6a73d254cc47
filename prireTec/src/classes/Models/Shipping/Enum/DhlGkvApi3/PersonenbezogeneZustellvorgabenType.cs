namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Die personenbezogene Zustellvorgabe, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum PersonenbezogeneZustellvorgabenType
    {
        IdentCheck = 0,
        Alterssichtpruefung = 1,
        PersoenlicheUebergabe = 2,
        EmpfaengerUnterschrift = 3,
    }
}
