using System;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XML;

/// <summary>
/// Definiert die Bankkontaktinformationen
/// </summary>
internal sealed class ZahlungsabgleichBankkontaktMigration
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ZahlungsabgleichBankkontaktMigration"/> Klasse.
    /// </summary>
    public ZahlungsabgleichBankkontaktMigration()
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ZahlungsabgleichBankkontaktMigration"/> Klasse.
    /// </summary>
    /// <param name="bezeichnung">The <see cref="string"/></param>
    /// <param name="beschreibung">The <see cref="string"/></param>
    /// <exception cref="ArgumentNullException">Argumente sind null</exception>"
    public ZahlungsabgleichBankkontaktMigration(string bezeichnung, string beschreibung = "")
    {
        // Whitespace also counts as missing, although the exception type is ArgumentNullException.
        if(string.IsNullOrWhiteSpace(bezeichnung))
        {
            throw new ArgumentNullException(nameof(bezeichnung));
        }

        // The optional description defaults to an empty string, not null; the parameterless
        // constructor leaves both properties null.
        Bezeichnung = bezeichnung;
        Beschreibung = beschreibung;
    }

    /// <summary>
    /// Gets or sets the Beschreibung
    /// </summary>
    public string Beschreibung
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the Bezeichnung
    /// </summary>
    public string Bezeichnung
    {
        get;
        set;
    }

    /// <summary>
    /// Aktualisiert die Bankkontaktinformationen.
    /// </summary>
    /// <param name="other">The <see cref="ZahlungsabgleichBankkontaktMigration"/></param>
    public void UpdateFromOther(ZahlungsabgleichBankkontaktMigration other)
    {
        Beschreibung = other.Beschreibung;
        Bezeichnung = other.Bezeichnung;
    }
}
