/*
 * Turns the stored Mollie module settings into one account entity plus a smaller Mollie settings
 * object. Deserialize reads the old JSON, or builds defaults when the input is empty.
 * MigriereKontoeinstellungen reuses the first account entity in the list, or adds a new one. It
 * copies the general account settings, title and description onto that entity and moves Id,
 * sandbox, logging and the PayPal switch into the new settings object. The result carries that
 * object and one workflow item for the entity.
 */
using CYLATRO;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.Mollie;

/// <summary>
/// Holds only the Mollie switches and the Id, because name, description and the general account
/// settings now live on the account entity.
/// </summary>
[Serializable]
internal sealed class MollieAccountSettingsAfterMigration
{
    /// <summary>
    /// Every default object gets a new random Id, so two defaults never share one.
    /// </summary>
    public MollieAccountSettingsAfterMigration()
        : this(Guid.NewGuid(), false, true, false)
    {
    }
    /// <summary>
    /// The parameterless default for IgnorePayPalTransactions is true, but JSON without that key
    /// hands the bool default false to this constructor.
    /// </summary>
    [JsonConstructor]
    public MollieAccountSettingsAfterMigration(
        [JsonProperty("Id")] Guid id,
        [JsonProperty("UseSandbox")] bool useSandbox,
        [JsonProperty("IgnorePayPalTransactions")] bool ignorePayPalTransactions,
        [JsonProperty("ExtendedLogging")] bool? extendedLogging)
    {
        Id = id;
        UseSandbox = useSandbox;
        IgnorePayPalTransactions = ignorePayPalTransactions;
        // A nullable parameter lets JSON written before the "ExtendedLogging" key existed still
        // load, with false as the value.
        ExtendedLogging = extendedLogging ?? false;
    }

    [JsonProperty("Id")]
    public Guid Id { get; set; }
    [JsonProperty("UseSandbox")]
    public bool UseSandbox { get; set; }
    [JsonProperty("ExtendedLogging")]
    public bool ExtendedLogging { get; set; }
    [JsonProperty("IgnorePayPalTransactions")]
    public bool IgnorePayPalTransactions { get; set; }
}

[Serializable]
internal sealed class MollieAccountSettingsBeforeMigration
{
    /// <summary>
    /// Defaults: a localized name, a fresh Id, no sandbox, PayPal transactions ignored, and no
    /// extended logging.
    /// </summary>
    public MollieAccountSettingsBeforeMigration()
        : this(ZahlungResources.MollieAccountSettings_New_Account, string.Empty, Guid.NewGuid(), false, new ZahlungsabgleichKontoEinstellungenMigration(), true, false)
    {
    }

    /// <summary>
    /// As with the new class, a missing "IgnorePayPalTransactions" key gives false here, while the
    /// parameterless constructor uses true.
    /// </summary>
    [JsonConstructor]
    public MollieAccountSettingsBeforeMigration(
        [JsonProperty("Title")] string title,
        [JsonProperty("Description")] string description,
        [JsonProperty("Id")] Guid id,
        [JsonProperty("UseSandbox")] bool useSandbox,
        [JsonProperty("Settings")] ZahlungsabgleichKontoEinstellungenMigration kontoeinstellungen,
        [JsonProperty("IgnorePayPalTransactions")] bool ignorePayPalTransactions,
        [JsonProperty("ExtendedLogging")] bool? extendedLogging)
    {
        Title = title;
        Id = id;
        Description = description;
        UseSandbox = useSandbox;
        // A missing "Settings" entry falls back to defaults so that later reads never meet null.
        Kontoeinstellungen = kontoeinstellungen ?? new ZahlungsabgleichKontoEinstellungenMigration();
        IgnorePayPalTransactions = ignorePayPalTransactions;
        ExtendedLogging = extendedLogging ?? false;
    }

    [JsonProperty("Title")]
    public string Title { get; set; }

    [JsonProperty("Description")]
    public string Description { get; set; }

    [JsonProperty("Id")]
    public Guid Id { get; set; }

    [JsonProperty("UseSandbox")]
    public bool UseSandbox { get; set; }

    [JsonProperty("ExtendedLogging")]
    public bool ExtendedLogging { get; set; }

    [JsonProperty("IgnorePayPalTransactions")]
    public bool IgnorePayPalTransactions { get; set; }

    [JsonProperty("Settings")]
    public ZahlungsabgleichKontoEinstellungenMigration Kontoeinstellungen { get; }

    /// <summary>
    /// Null or empty input never reaches the JSON reader and yields the default object with a
    /// localized name.
    /// </summary>
    public static MollieAccountSettingsBeforeMigration Deserialize(string serializedSettings)
    {
        // Mollie settings were only ever stored as JSON, so there is no separator branch here.
        if(string.IsNullOrEmpty(serializedSettings))
        {
            // A fresh Id is made on each call, so two reads of empty input give two different Ids.
            return new MollieAccountSettingsBeforeMigration();
        }
        // A missing "Id" key makes the Guid parameter Guid.Empty rather than a new value.
        return JsonConvert.DeserializeObject<MollieAccountSettingsBeforeMigration>(serializedSettings, CompactedOutputJsonSerializerSettingsMigration.Instance);
    }
}

/// <summary>
/// Defines the <see cref="MollieKontoeinstellungenMigration" />
/// </summary>
internal sealed class MollieKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    /// <summary>
    /// The module id is used to pick this migration and, as a string, as the identifier of a newly
    /// created entry.
    /// </summary>
    public Guid ModulId => ZahlungsabgleichModulId.Mollie;

    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string modulSettingsDecrypted,
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
    {
        var oldSettings = MollieAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

        // Only the first entity is filled in; any further entries in the list are left as they
        // are.
        var zahlungsabgleichAccount = accountEntities.FirstOrDefault();
        if(zahlungsabgleichAccount is null)
        {
            // The Sichtbar value set here is only a start value and is overwritten below by the
            // stored visibility.
            zahlungsabgleichAccount = new ZahlungsabgleichKontoEntity
            {
                ZahlungsabgleichModulId = kZahlungsabgleichModul,
                KontoIdentifikation = ModulId.ToString(),
                Sichtbar = true,
            };
            // Adding the entity puts it into the batch that gets saved, so the fields set
            // afterwards must be set on this same object.
            accountEntities.Add(zahlungsabgleichAccount);
        }

        var oldKontoeinstellungen = oldSettings.Kontoeinstellungen;
        zahlungsabgleichAccount.Sichtbar = oldKontoeinstellungen.Visible;
        zahlungsabgleichAccount.AutomatischerAbgleichGesperrt = oldKontoeinstellungen.AutomatischerAbgleichGesperrt;
        zahlungsabgleichAccount.ZahlungsartUeberweisungId = oldKontoeinstellungen.InternerZahlungsartenschluesselUeberweisung;
        zahlungsabgleichAccount.ZahlungsartLastschriftId = oldKontoeinstellungen.InternerZahlungsartenschluesselLastschrift;
        zahlungsabgleichAccount.ZahlungsartRueckbuchungId = oldKontoeinstellungen.InternerZahlungsartenschluesselRueckbuchung;
        // Title and Description may be null when the JSON lacks those keys, since the JSON
        // constructor has no fallback for them.
        zahlungsabgleichAccount.Name = oldSettings.Title;
        zahlungsabgleichAccount.Beschreibung = oldSettings.Description;

        // The random Id from the parameterless constructor is replaced by the old Id, so a
        // Guid.Empty read from old JSON carries over unchanged.
        var accountSettingsAfterMigration = new MollieAccountSettingsAfterMigration
        {
            Id = oldSettings.Id,
            UseSandbox = oldSettings.UseSandbox,
            ExtendedLogging = oldSettings.ExtendedLogging,
            IgnorePayPalTransactions = oldSettings.IgnorePayPalTransactions,
        };
        // Exactly one workflow item is made, for the reused or new entity, with no account
        // identification.
        List<WorkflowMigrationItem> workflowMigrationItems =
        [
            WorkflowMigrationItem.Create(zahlungsabgleichAccount, kontoidentifikation: null),
        ];
        return new KontoeinstellungenMigrationResult(accountSettingsAfterMigration, workflowMigrationItems);
    }
}
