namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// A bank contact (profile) of a payment matching module: its name and description.
    /// </summary>
    public interface IZahlungsabgleichBankkontakt
    {
        string Bezeichnung { get; }

        string Beschreibung { get; }
    }
}
