namespace prireTec.DbaLayer.Einkaufsverwaltung.Entity
{
    /// <summary>Ein Warenlager zur Auswahl in der Einkaufsliste: sein Schlüssel und sein Name.</summary>
    public class WarenlagerAuswahlEntity
    {
        public int kWarenLager { get; set; }

        public string DisplayValue { get; set; }
    }
}
