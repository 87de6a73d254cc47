namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Ein Modul, dessen Konten Zahlungen senden (<see cref="IZahlungsabgleichZahlungsausgangKonto"/>).
    /// </summary>
    internal interface IZahlungsabgleichZahlungsausgangModul : IZahlungsabgleichModul
    {
    }
}
