namespace CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen
{
    /// <summary>
    /// Migriert die gespeicherten Einstellungen der Zahlungsabgleich-Module in Kontodatensätze.
    /// </summary>
    public interface IZahlungsabgleichKontoMigrationService
    {
        void Run();
    }
}
