namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Ein Modul, dessen Konten Umsätze empfangen (<see cref="IZahlungsabgleichZahlungseingangKonto"/>).
    /// </summary>
    internal interface IZahlungsabgleichZahlungseingangModul : IZahlungsabgleichModul
    {
    }
}
