/*
 * Turns the stored settings string of the PayPal payment-matching module into an account entity
 * plus a smaller JSON settings object. PayPalAccountSettingsBeforeMigration.Deserialize reads
 * either a single JSON object or an older two-part form: DataContract XML and JSON, joined by
 * OldSettingsSeparator. PayPalKontoeinstellungenMigration then copies the title, the description
 * and the shared account settings onto the first ZahlungsabgleichKontoEntity, creating one if the
 * list is empty. It moves the credentials and flags into PayPalAccountSettingsAfterMigration.
 * Title, description and the nested Settings block are not kept in the new settings object,
 * because they are written to the entity instead.
 */
using CYLATRO;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Modules;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.PayPal;

/// <summary>
/// Definiert die PayPal-Kontoeinstellungen
/// </summary>
[Serializable]
internal sealed class PayPalAccountSettingsAfterMigration
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PayPalAccountSettingsAfterMigration"/> class.
    /// </summary>
    public PayPalAccountSettingsAfterMigration()
        : this(string.Empty, string.Empty, false, false, false)
    {
    }

    /// <summary>
    /// Json.NET matches these parameters by their JsonProperty names, not by position, so a field
    /// missing from the input arrives as null or false. The parameterless constructor instead
    /// yields empty strings and false.
    /// </summary>
    [JsonConstructor]
    public PayPalAccountSettingsAfterMigration(
        [JsonProperty("Username")] string username,
        [JsonProperty("Signature")] string signature,
        [JsonProperty("UseSandbox")] bool useSandbox,
        [JsonProperty("ExtendedLogging")] bool extendedLogging,
        [JsonProperty("IgnoreMollieTransactions")] bool ignoreMollieTransactions)
    {
        Username = username;
        Signature = signature;
        UseSandbox = useSandbox;
        ExtendedLogging = extendedLogging;
        IgnoreMollieTransactions = ignoreMollieTransactions;
    }

    [JsonProperty("Username")]
    public string Username { get; set; }
    [JsonProperty("Signature")]
    public string Signature { get; set; }
    [JsonProperty("UseSandbox")]
    public bool UseSandbox { get; set; }
    [JsonProperty("ExtendedLogging")]
    public bool ExtendedLogging { get; set; }
    [JsonProperty("IgnoreMollieTransactions")]
    public bool IgnoreMollieTransactions { get; set; }
}

/// <summary>
/// Shape of the settings as read before migration. Besides the five fields kept in
/// PayPalAccountSettingsAfterMigration, it carries Title, Description and the nested Settings
/// block, which the migration moves onto the account entity.
/// </summary>
[Serializable]
internal sealed class PayPalAccountSettingsBeforeMigration
{
    /// <summary>
    /// Ab Plugin-Version 1.0.14 wird der JSON-String nicht mehr mit diesem String aufgesplittet [#CYLATRO#], d.h. diese Konstante wird nur noch für Kontinutätszwecke benötigt
    /// falls noch ein String dieser Art in der Datenbank steht
    /// </summary>
    private const string OldSettingsSeparator = "[#CYLATRO#]";

    /// <summary>
    /// Used when nothing is stored: gives the default title, empty description and credentials,
    /// every flag false, and a fresh settings block.
    /// </summary>
    public PayPalAccountSettingsBeforeMigration()
        : this("Neues PayPal-Konto", string.Empty, string.Empty, string.Empty, false, false, new ZahlungsabgleichKontoEinstellungenMigration(), false)
    {
    }

    /// <summary>
    /// Kontoeinstellungen has no setter, so its value is taken from the "Settings" parameter here.
    /// Json.NET pairs parameters with JSON fields by name.
    /// </summary>
    [JsonConstructor]
    public PayPalAccountSettingsBeforeMigration(
        [JsonProperty("Title")] string title,
        [JsonProperty("Description")] string description,
        [JsonProperty("Username")] string username,
        [JsonProperty("Signature")] string signature,
        [JsonProperty("UseSandbox")] bool useSandbox,
        [JsonProperty("ExtendedLogging")] bool extendedLogging,
        [JsonProperty("Settings")] ZahlungsabgleichKontoEinstellungenMigration kontoeinstellungen,
        [JsonProperty("IgnoreMollieTransactions")] bool ignoreMollieTransactions)
    {
        Title = title;
        Description = description;
        Username = username;
        Signature = signature;
        UseSandbox = useSandbox;
        ExtendedLogging = extendedLogging;
        // A missing or null "Settings" entry becomes a fresh settings block, so JSON input never
        // leaves Kontoeinstellungen null on this path.
        Kontoeinstellungen = kontoeinstellungen ?? new ZahlungsabgleichKontoEinstellungenMigration();
        IgnoreMollieTransactions = ignoreMollieTransactions;
    }

    /// <summary>
    /// Builds an instance from the older two-part form. Title and description come from the legacy
    /// XML account; the shared settings come from the JSON part.
    /// </summary>
    private PayPalAccountSettingsBeforeMigration(PayPalAccountLegacy contact, ZahlungsabgleichKontoEinstellungenMigration settings)
    {
        Title = contact.Bezeichnung;
        Description = contact.Beschreibung;
        Username = contact.Username;
        Signature = contact.Signature;
        // The older form carries no sandbox or Mollie flag, so both are set to false.
        // ExtendedLogging is not assigned and stays at its default, false.
        UseSandbox = false;
        Kontoeinstellungen = settings;
        IgnoreMollieTransactions = false;
    }

    [JsonProperty("Title")]
    public string Title { get; set; }

    [JsonProperty("Description")]
    public string Description { get; set; }

    [JsonProperty("Username")]
    public string Username { get; set; }

    [JsonProperty("Signature")]
    public string Signature { get; set; }

    [JsonProperty("UseSandbox")]
    public bool UseSandbox { get; set; }

    [JsonProperty("IgnoreMollieTransactions")]
    public bool IgnoreMollieTransactions { get; set; }

    [JsonProperty("Settings")]
    public ZahlungsabgleichKontoEinstellungenMigration Kontoeinstellungen { get; }

    [JsonProperty("ExtendedLogging")]
    public bool ExtendedLogging { get; set; }

    /// <summary>
    /// Chooses the reader by content. A null or empty string gives the defaults. A string
    /// containing OldSettingsSeparator is parsed as two parts. Anything else is parsed as one JSON
    /// object.
    /// </summary>
    public static PayPalAccountSettingsBeforeMigration Deserialize(string serializedSettings)
    {
        if(string.IsNullOrEmpty(serializedSettings))
        {
            return new PayPalAccountSettingsBeforeMigration();
        }

        if(serializedSettings.Contains(OldSettingsSeparator))
        {
            // For "A<marker>B" the split yields ["A", "B"]. Only the first two elements are read,
            // so any text after a second marker is ignored.
            var splittedString = serializedSettings.Split([OldSettingsSeparator], StringSplitOptions.None);

            // The first part is XML as written by DataContractSerializer; the second part is JSON
            // for the shared settings block.
            var contact = StringToPayPalAccount(splittedString[0]);
            var settings = JsonConvert.DeserializeObject<ZahlungsabgleichKontoEinstellungenMigration>(splittedString[1]);
            return new PayPalAccountSettingsBeforeMigration(contact, settings);
        }
        else
        {
            // The single-JSON form goes through
            // CompactedOutputJsonSerializerSettingsMigration.Instance, and the nested Settings
            // block is filled through the JsonConstructor.
            return JsonConvert.DeserializeObject<PayPalAccountSettingsBeforeMigration>(serializedSettings, CompactedOutputJsonSerializerSettingsMigration.Instance);
        }
    }

    // Hier wird ein Hilfsaccount verwendet, da die Herkunft der Bezeichnung und Beschreibung noch aus dem XML-ObjektRA stammt
    // Um nun weiterhin abwärtskompatibel zu bleiben, wird hier die Klasse synthetisiert
    private static PayPalAccountLegacy StringToPayPalAccount(string serializedAccount)
    {
        // The serializer expects the root element and namespace declared on PayPalAccountLegacy.
        // The using statement disposes the memory stream once ReadObject returns.
        using var stream = GenerateStreamFromString(serializedAccount);
        var serializer = new DataContractSerializer(typeof(PayPalAccountLegacy));
        return (PayPalAccountLegacy) serializer.ReadObject(stream);
    }

    /// <summary>
    /// Writes the string into a new MemoryStream with StreamWriter's default UTF-8 encoding and
    /// returns it rewound to the start. The caller owns and disposes the stream.
    /// </summary>
    private static Stream GenerateStreamFromString(string s)
    {
        var stream = new MemoryStream();
        var writer = new StreamWriter(stream);
        writer.Write(s);
        // Flush pushes the buffered characters into the stream. The writer is not disposed, since
        // disposing it would also close the MemoryStream before it is read.
        writer.Flush();
        // Rewinding is required; otherwise ReadObject would start at the end of the stream and
        // find no data.
        stream.Position = 0;
        return stream;
    }

    /// <summary>
    /// Defines an older, synthesized PayPalAccount, needed for backwards compatibility
    /// </summary>
    [DataContract(Name = "PayPalAccount", Namespace = "http://schemas.datacontract.org/2004/07/melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Models")]
    public class PayPalAccountLegacy
    {
        /// <summary>
        /// The DataMember names must match the element names in the stored XML. The contract name
        /// and namespace on the class set the expected root element, independent of this class's
        /// own name.
        /// </summary>
        [DataMember(Name = "Username")]
        public string Username { get; set; }

        [DataMember(Name = "Signature")]
        public string Signature { get; set; }

        [DataMember(Name = "Bezeichnung")]
        public string Bezeichnung { get; set; }

        [DataMember(Name = "Beschreibung")]
        public string Beschreibung { get; set; }
    }
}

/// <summary>
/// Defines the <see cref="PayPalKontoeinstellungenMigration" />
/// </summary>
internal sealed class PayPalKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    public Guid ModulId => ZahlungsabgleichModulId.PayPal;

    /// <summary>
    /// Migrates one module's stored settings. It parses the decrypted string, updates or creates
    /// the first account entity, and returns the new settings object paired with one workflow item
    /// for that entity.
    /// </summary>
    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string modulSettingsDecrypted,
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
    {
        var oldSettings = PayPalAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

        // Only the first entity is updated; any further entities in the list are left unchanged.
        var zahlungsabgleichAccount = accountEntities.FirstOrDefault();
        if(zahlungsabgleichAccount is null)
        {
            // A new entity is identified by the module GUID as a string. The Sichtbar value set
            // here is overwritten from the old settings right below.
            zahlungsabgleichAccount = new ZahlungsabgleichKontoEntity
            {
                ZahlungsabgleichModulId = kZahlungsabgleichModul,
                KontoIdentifikation = ModulId.ToString(),
                Sichtbar = true,
            };
            accountEntities.Add(zahlungsabgleichAccount);
        }

        var oldKontoeinstellungen = oldSettings.Kontoeinstellungen;
        // The payment-type keys for bank transfer, direct debit and chargeback are copied one to
        // one into the matching entity columns.
        zahlungsabgleichAccount.Sichtbar = oldKontoeinstellungen.Visible;
        zahlungsabgleichAccount.AutomatischerAbgleichGesperrt = oldKontoeinstellungen.AutomatischerAbgleichGesperrt;
        zahlungsabgleichAccount.ZahlungsartUeberweisungId = oldKontoeinstellungen.InternerZahlungsartenschluesselUeberweisung;
        zahlungsabgleichAccount.ZahlungsartLastschriftId = oldKontoeinstellungen.InternerZahlungsartenschluesselLastschrift;
        zahlungsabgleichAccount.ZahlungsartRueckbuchungId = oldKontoeinstellungen.InternerZahlungsartenschluesselRueckbuchung;
        // Title and description move to the entity's Name and Beschreibung and are not repeated in
        // the new settings object.
        zahlungsabgleichAccount.Name = oldSettings.Title;
        zahlungsabgleichAccount.Beschreibung = oldSettings.Description;

        // The credentials and the three flags are the only values kept in the module-specific
        // settings after migration.
        var accountSettingsAfterMigration = new PayPalAccountSettingsAfterMigration
        {
            Username = oldSettings.Username,
            Signature = oldSettings.Signature,
            UseSandbox = oldSettings.UseSandbox,
            ExtendedLogging = oldSettings.ExtendedLogging,
            IgnoreMollieTransactions = oldSettings.IgnoreMollieTransactions,
        };
        // One workflow item is created, for the account just updated or added, with
        // kontoidentifikation passed as null.
        List<WorkflowMigrationItem> workflowMigrationItems =
        [
            WorkflowMigrationItem.Create(zahlungsabgleichAccount, kontoidentifikation: null),
        ];
        return new KontoeinstellungenMigrationResult(accountSettingsAfterMigration, workflowMigrationItems);
    }
}
