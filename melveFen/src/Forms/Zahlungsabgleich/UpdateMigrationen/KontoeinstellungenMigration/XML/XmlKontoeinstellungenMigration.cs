/*
 * Moves the stored settings of the XML payment-matching module onto a ZahlungsabgleichKontoEntity.
 * XmlAccountSettingsBeforeMigration.Deserialize accepts three inputs: an empty string, an older
 * form of two JSON parts joined by OldSettingsSeparator, or a single JSON object.
 * XmlKontoeinstellungenMigration copies the title, the description and the shared account settings
 * onto the first entity, creating one if the list is empty. Because the module keeps nothing of
 * its own, the result carries an empty XmlAccountSettingsAfterMigration.
 */
using CYLATRO;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XML;

/// <summary>
/// Has no members, because the title, the description and the shared settings all move to the
/// account entity.
/// </summary>
internal sealed class XmlAccountSettingsAfterMigration
{
}

internal sealed class XmlAccountSettingsBeforeMigration
{
    /// <summary>
    /// Ab Plugin-Version 1.0.14 wird der JSON-String nicht mehr mit diesem String aufgesplittet [#CYLATRO#], d.h. diese Konstante wird nur noch für Kontinutätszwecke benötigt
    /// falls noch ein String dieser Art in der Datenbank steht
    /// </summary>
    private const string OldSettingsSeparator = "[#CYLATRO#]";

    /// <summary>
    /// Defaults for when nothing is stored: the localized new-account name from ZahlungResources,
    /// an empty description and a fresh settings block.
    /// </summary>
    public XmlAccountSettingsBeforeMigration()
    {
        Title = ZahlungResources.XmlAccountSettings_NewKontoName;
        Description = string.Empty;
        Kontoeinstellungen = new ZahlungsabgleichKontoEinstellungenMigration();
    }

    /// <summary>
    /// Json.NET maps these parameters by their JsonProperty names, not by their order, so
    /// "Settings" coming first does not matter.
    /// </summary>
    [JsonConstructor]
    public XmlAccountSettingsBeforeMigration([JsonProperty("Settings")]ZahlungsabgleichKontoEinstellungenMigration kontoeinstellungen, [JsonProperty("Title")] string title, [JsonProperty("Description")] string description)
    {
        // A missing or null "Settings" entry is replaced by a fresh block, so JSON input never
        // leaves Kontoeinstellungen null.
        Kontoeinstellungen = kontoeinstellungen ?? new ZahlungsabgleichKontoEinstellungenMigration();
        Title = title;
        Description = description;
    }

    private XmlAccountSettingsBeforeMigration(ZahlungsabgleichBankkontaktMigration bankkontakt, ZahlungsabgleichKontoEinstellungenMigration kontoSettings)
    {
        Title = bankkontakt.Bezeichnung;
        Description = bankkontakt.Beschreibung;
        Kontoeinstellungen = kontoSettings;
    }

    [JsonProperty("Settings")]
    public ZahlungsabgleichKontoEinstellungenMigration Kontoeinstellungen { get; }

    [JsonProperty("Title")]
    public string Title { get; set; }

    [JsonProperty("Description")]
    public string Description { get; set; }

    public static XmlAccountSettingsBeforeMigration Deserialize(string serializedSettings)
    {
        if(string.IsNullOrEmpty(serializedSettings))
        {
            return new XmlAccountSettingsBeforeMigration();
        }

        // Unlike the PayPal reader, both parts of the older form are JSON here. The first is a
        // ZahlungsabgleichBankkontaktMigration; the second is the shared settings block.
        if(serializedSettings.Contains(OldSettingsSeparator))
        {
            var splittedString = serializedSettings.Split([OldSettingsSeparator], StringSplitOptions.None);
            // Only the first two split parts are read. The contact's Bezeichnung and Beschreibung
            // become Title and Description.
            var contact = JsonConvert.DeserializeObject<ZahlungsabgleichBankkontaktMigration>(splittedString[0]);
            var settings = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungenMigration>(splittedString[1]);
            return new XmlAccountSettingsBeforeMigration(contact, settings);
        }
        else
        {
            // The single-JSON form uses Json.NET's default settings together with the
            // JsonConstructor above.
            return JsonConvert.DeserializeObject<XmlAccountSettingsBeforeMigration>(serializedSettings);
        }
    }
}

/// <summary>
/// Defines the <see cref="XmlKontoeinstellungenMigration" />
/// </summary>
internal sealed class XmlKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    public Guid ModulId => ZahlungsabgleichModulId.Xml;

    /// <summary>
    /// Parses the stored string, updates or creates the first account entity, then returns the
    /// settings object and one workflow item for that entity.
    /// </summary>
    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string modulSettingsDecrypted,
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
    {
        var oldSettings = XmlAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

        var zahlungsabgleichAccount = accountEntities.FirstOrDefault();
        if(zahlungsabgleichAccount is null)
        {
            // When the list is empty, a new entity keyed by the module GUID string is added. The
            // Sichtbar value set here is replaced by the old Visible value below.
            zahlungsabgleichAccount = new ZahlungsabgleichKontoEntity
            {
                ZahlungsabgleichModulId = kZahlungsabgleichModul,
                KontoIdentifikation = ModulId.ToString(),
                Sichtbar = true,
            };
            accountEntities.Add(zahlungsabgleichAccount);
        }

        var oldKontoeinstellungen = oldSettings.Kontoeinstellungen;
        zahlungsabgleichAccount.Sichtbar = oldKontoeinstellungen.Visible;
        zahlungsabgleichAccount.AutomatischerAbgleichGesperrt = oldKontoeinstellungen.AutomatischerAbgleichGesperrt;
        zahlungsabgleichAccount.ZahlungsartUeberweisungId = oldKontoeinstellungen.InternerZahlungsartenschluesselUeberweisung;
        zahlungsabgleichAccount.ZahlungsartLastschriftId = oldKontoeinstellungen.InternerZahlungsartenschluesselLastschrift;
        zahlungsabgleichAccount.ZahlungsartRueckbuchungId = oldKontoeinstellungen.InternerZahlungsartenschluesselRueckbuchung;
        zahlungsabgleichAccount.Name = oldSettings.Title;
        zahlungsabgleichAccount.Beschreibung = oldSettings.Description;

        // Nothing module-specific is left to carry over, so an empty settings object goes into the
        // result.
        var accountSettingsAfterMigration = new XmlAccountSettingsAfterMigration();
        List<WorkflowMigrationItem> workflowMigrationItems =
        [
            WorkflowMigrationItem.Create(zahlungsabgleichAccount, kontoidentifikation: null),
        ];
        return new KontoeinstellungenMigrationResult(accountSettingsAfterMigration, workflowMigrationItems);
    }
}
