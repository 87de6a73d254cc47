namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Bietet Eigenschaften und Methoden, um mit Informationen über Zahlungsabgleichsmodule zu arbeiten.
    /// </summary>
    public interface IZahlungsabgleichLizenzModulInfo
    {
        /// <summary>
        /// Ruft den Modulnamen ab.
        /// </summary>
        string Modulname { get; }

        /// <summary>
        /// Ruft einen Lizenzzusatz ab.
        /// </summary>
        string Lizenzzusatz { get; }
    }
}
