/*
 * Loads, for two reconciliation accounts, the old account's turnovers that have an assigned
 * payment and whose transaction ID also occurs in the new account, and exposes them as a bindable
 * list of view models. The constructor runs the query once. SyncToDatabase writes no database
 * rows; it exports the current list as a semicolon-separated CSV file to the user's desktop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using CYLATRO.Database;
using prireTec.Collections;
using CYLATRO.Shared.Patterns.Observable;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;

internal sealed class DoppelteTransaktionenDataSource : ObservableObject, ICanSaveToDatabase
{
    public DoppelteTransaktionenDataSource(int kZahlungsabgleichKontoAlt, int kZahlungsabgleichKontoNeu)
    {
        // The database is queried while the data source is being constructed, so creating it needs
        // a working connection.
        var doppelteTransaktionenDbos = GetDoppelteTransaktionenDbos(kZahlungsabgleichKontoAlt, kZahlungsabgleichKontoNeu);
        DoppelteTransaktionen = new BindingCollection<DoppelteTransaktionViewModel>(doppelteTransaktionenDbos.Select(x => new DoppelteTransaktionViewModel(x)).ToList());
    }

    public BindingCollection<DoppelteTransaktionViewModel> DoppelteTransaktionen { get; set; }

    /// <summary>
    /// The inner joins return one row per pair of matching new-account turnover and payment. For
    /// example, an old turnover with two payments whose ID appears once in the new account yields
    /// two rows. Turnovers without a payment drop out, and null transaction IDs never match under
    /// SQL equality.
    /// </summary>
    private IList<DoppelteTransaktionDbo> GetDoppelteTransaktionenDbos(int kZahlungsabgleichKontoAlt, int kZahlungsabgleichKontoNeu)
    {
        // Welche Transaktionen (cTransaktionID) kommen sowohl im alten als auch im neuen Konto vor? Von diesen sollen die Informationen ausgegeben werden,
        // inkl. zugewiesener Zahlung
        const string querySql = """

                                SELECT
                                    umsatzAlt.kZahlungsabgleichUmsatz,
                                    umsatzAlt.cTransaktionID,
                                    umsatzAlt.dBuchungsdatum,
                                    umsatzAlt.fBetrag AS fBetragUmsatz,
                                    umsatzAlt.cWaehrungISO,
                                    umsatzAlt.cName,
                                    umsatzAlt.cKonto,
                                    umsatzAlt.cKontozusatz,
                                    umsatzAlt.cVerwendungszweck,
                                    umsatzAlt.cInternerKommentar,
                                    tZahlung.kZahlung,
                                    tZahlung.fBetrag AS fBetragZahlung,
                                    tZahlung.dDatum AS dDatumZahlung,
                                    tAuftrag.cAuftragsNr,
                                    tRechnung.cRechnungsnr,
                                    tgutschrift.cGutschriftNr
                                FROM dbo.tZahlungsabgleichUmsatz AS umsatzAlt
                                JOIN dbo.tZahlungsabgleichUmsatz AS umsatzNeu ON umsatzNeu.cTransaktionID = umsatzAlt.cTransaktionID
                                JOIN dbo.tZahlung ON tZahlung.kZahlungsabgleichUmsatz = umsatzAlt.kZahlungsabgleichUmsatz
                                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tZahlung.kBestellung
                                LEFT JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tZahlung.kRechnung
                                LEFT JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tZahlung.kGutschrift
                                WHERE umsatzAlt.kZahlungsabgleichKonto = @kZahlungsabgleichKontoAlt
                                      AND umsatzNeu.kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu;
                                """;

        // The anonymous object's property names must match the @kZahlungsabgleichKontoAlt and
        // @kZahlungsabgleichKontoNeu parameters in the SQL.
        var queryParams = new
        {
            kZahlungsabgleichKontoAlt,
            kZahlungsabgleichKontoNeu
        };

        using var connection = new DatabaseConnection();
        using var batchConnection = connection.BeginBatch();

        return batchConnection.Query<DoppelteTransaktionDbo>(querySql, queryParams);
    }

    public void SyncToDatabase()
    {
        var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        // The timestamp goes down to the second, so repeated exports get distinct names unless two
        // of them happen within the same second.
        var fileName = $"Contoso-WAWI_Zugewiesene_Zahlungen_von_gelöschten_Transaktionsduplikaten_{DateTime.Now:yyyy_MM_dd_HH_mm_ss}.csv";
        var fullPath = Path.Combine(desktopPath, fileName);
        // Number and date formatting in the CSV follow the current UI culture. The semicolon
        // delimiter keeps decimal commas from splitting fields.
        var cultureInfo = CultureInfo.CurrentUICulture;
        var encoding = Encoding.UTF8;

        var csvConfiguration = new CsvConfiguration(cultureInfo)
        {
            Delimiter = ";",
            Encoding = encoding,
            HasHeaderRecord = true,
        };

        // The false argument overwrites an existing file of the same name. Encoding.UTF8 makes the
        // writer emit a byte order mark.
        using var writer = new StreamWriter(fullPath, false, encoding);
        using var csv = new CsvWriter(writer, csvConfiguration);

        //Mappings für CSV-Export
        csv.Context.RegisterClassMap<DoppelteTransaktionViewModelCsvMap>();

        // Writes a header row first because HasHeaderRecord is true. The class map must be
        // registered before this call so that it decides the columns and headers.
        csv.WriteRecords(DoppelteTransaktionen);
    }
}
