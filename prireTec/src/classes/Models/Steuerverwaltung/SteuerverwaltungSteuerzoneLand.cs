namespace prireTec.classes.Models.Steuerverwaltung
{
    /// <summary>
    /// A country of a tax zone (tSteuerzoneLand), or one of its states where <see cref="KuerzelBundesland" /> is set.
    /// </summary>
    public class SteuerverwaltungSteuerzoneLand
    {
        public string Iso { get; set; }

        public string KuerzelBundesland { get; set; }
    }
}
