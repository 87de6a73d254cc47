/*
 * Reads old per-account reconciliation settings from JSON and turns them into new module settings
 * and workflow items. A string-keyed dictionary of account settings is deserialized through the
 * deprecated container type. The result type stores the serialized settings together with one
 * workflow item per account. The serializer settings and contract resolver here write compact JSON
 * that leaves out null and blank strings. Each workflow item gets an integer short id built from
 * the module id and the digits or letters of the account identification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration
{
    [JsonObject(MemberSerialization.OptIn)]
    internal sealed class ZahlungsabgleichBankkontaktEinstellungenDeprecatedMigration
    {
        public ZahlungsabgleichBankkontaktEinstellungenDeprecatedMigration()
        {
            Kontoeinstellungen = new Dictionary<string, ZahlungsabgleichKontoEinstellungenMigration>();
        }

        [JsonProperty]
        public IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> Kontoeinstellungen { get; set; }
    }

    /// <summary>
    /// Serializes the settings as soon as it is built, so later changes to the settings object do
    /// not show up in MigratedModuleSettings.
    /// </summary>
    internal sealed class KontoeinstellungenMigrationResult
    {
        public KontoeinstellungenMigrationResult(object settings, IList<WorkflowMigrationItem> workflowMigrationItems)
        {
            WorkflowMigrationItems = workflowMigrationItems;
            MigratedModuleSettings = JsonConvert.SerializeObject(settings, CompactedOutputJsonSerializerSettings.Instance);
        }

        public string MigratedModuleSettings { get; }

        public IList<WorkflowMigrationItem> WorkflowMigrationItems { get; }
    }

    internal sealed class CompactedOutputJsonSerializerSettingsMigration : JsonSerializerSettings
    {
        private const string ShortDateFormat = "yyyy-MM-ddTHH:mm:ss";

        public CompactedOutputJsonSerializerSettingsMigration()
        {
            Setup();
        }
        /// <summary>
        /// Setup runs after the base constructor copies the original, so its values replace
        /// whatever the original had for these options.
        /// </summary>
        public CompactedOutputJsonSerializerSettingsMigration(JsonSerializerSettings original) : base(original)
        {
            Setup();
        }

        private void Setup()
        {
            NullValueHandling = NullValueHandling.Ignore;
            ContractResolver = new SubstituteEmptyStringWithNullContractResolverMigration();
            DateFormatString = ShortDateFormat;
            Culture = CultureInfo.InvariantCulture;
            Formatting = Formatting.None;
            MissingMemberHandling = MissingMemberHandling.Ignore;
        }

        /// <summary>
        /// One shared instance made with the parameterless constructor.
        /// </summary>
        public static JsonSerializerSettings Instance = new CompactedOutputJsonSerializerSettingsMigration();
    }


    /// <summary>
    /// Leaves out empty and whitespace-only string properties on write, because the wrapped
    /// provider reports them as null and the settings ignore null values.
    /// </summary>
    internal sealed class SubstituteEmptyStringWithNullContractResolverMigration : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (property.PropertyType == typeof(string))
            {
                // Only properties declared as string are wrapped; other property types keep the
                // provider from the base resolver.
                property.ValueProvider = new NullToEmptyStringValueProviderMigration(property.ValueProvider);
            }
            return property;
        }

        private sealed class NullToEmptyStringValueProviderMigration : IValueProvider
        {
            private readonly IValueProvider Provider;

            public NullToEmptyStringValueProviderMigration(IValueProvider provider)
            {
                Provider = provider ?? throw new ArgumentNullException(nameof(provider));
            }
            

            public object GetValue(object target)
            {
                var value = Provider.GetValue(target);

                if (value is string s)
                {
                    // Despite the class name, this maps blank to null: " " and "" both come back
                    // as null, and any other string comes back unchanged.
                    return string.IsNullOrWhiteSpace(s) ? null : value;
                }
                return value;
            }

            public void SetValue(object target, object value)
            {
                // Deserialization passes through unchanged, so blank strings read from JSON stay
                // as they are.
                Provider.SetValue(target, value);
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    internal class ZahlungsabgleichKontoEinstellungenMigration
    {
        [JsonProperty]
        public int InternerZahlungsartenschluesselUeberweisung { get; set; }

        [JsonProperty]
        public int InternerZahlungsartenschluesselLastschrift { get; set; }
        
        [JsonProperty]
        public int InternerZahlungsartenschluesselRueckbuchung { get; set; }

        /// <summary>
        /// IgnoreAndPopulate leaves the property out on write when it equals the default, and fills
        /// in the default when it is missing on read; Visible therefore defaults to true.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty("Visible", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// The JSON name keeps the old key, so existing data still binds to the renamed property.
        /// </summary>
        [DefaultValue(false)]
        [JsonProperty("VorgemerkteUmsatzeAbholen", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool VorgemerkteUmsatzeAbholenDeprecated { get; set; }

        [DefaultValue(false)]
        [JsonProperty("SammelbuchungVerwenden", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool SammelbuchungVerwendenDeprecated { get; set; }

        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool AutomatischerAbgleichGesperrt { get; set; }
        
        public ZahlungsabgleichKontoEinstellungenMigration()
        {
        }
        
        /// <summary>
        /// Copies all seven settings, including both deprecated flags.
        /// </summary>
        public ZahlungsabgleichKontoEinstellungenMigration(ZahlungsabgleichKontoEinstellungenMigration einstellungen)
        {
            if (einstellungen is null)
                throw new ArgumentNullException(nameof(einstellungen));

            InternerZahlungsartenschluesselLastschrift = einstellungen.InternerZahlungsartenschluesselLastschrift;
            InternerZahlungsartenschluesselRueckbuchung = einstellungen.InternerZahlungsartenschluesselRueckbuchung;
            InternerZahlungsartenschluesselUeberweisung = einstellungen.InternerZahlungsartenschluesselUeberweisung;
            Visible = einstellungen.Visible;
            VorgemerkteUmsatzeAbholenDeprecated = einstellungen.VorgemerkteUmsatzeAbholenDeprecated;
            SammelbuchungVerwendenDeprecated = einstellungen.SammelbuchungVerwendenDeprecated;
            AutomatischerAbgleichGesperrt = einstellungen.AutomatischerAbgleichGesperrt;
        }
    }

    internal sealed class WorkflowMigrationItem
    {
        public ZahlungsabgleichKontoEntity AccountEntity { get; }

        public int ShortId { get; }

        private WorkflowMigrationItem(ZahlungsabgleichKontoEntity accountEntity, int shortId)
        {
            AccountEntity = accountEntity;
            ShortId = shortId;
        }

        public static WorkflowMigrationItem Create(ZahlungsabgleichKontoEntity accountEntity, string kontoidentifikation)
        {
            return new WorkflowMigrationItem(accountEntity, GenerateShortId(accountEntity.ZahlungsabgleichModulId, kontoidentifikation));
        }

        /// <summary>
        /// An empty identification gives the module id unchanged. Otherwise a module-derived base
        /// with its low 16 bits zero is combined with the identification's digits if there are any,
        /// and with its characters if not.
        /// </summary>
        private static int GenerateShortId(int kZahlungsabgleichModul, string identifikation)
        {
            if (string.IsNullOrEmpty(identifikation))
                return kZahlungsabgleichModul;

            uint shortId = 0;

            shortId = GenerateShortIdFromInstanceId((uint)kZahlungsabgleichModul);

            // Match any non digit
            string numbers = Regex.Replace(identifikation, "[^0-9]", string.Empty);
            if (!string.IsNullOrEmpty(numbers))
                return GetShortIdFromNumbers(numbers, shortId);

            return GetShortIdFromLetters(identifikation, shortId);
        }

        private static int GetShortIdFromNumbers(string acctNr, uint shortId)
        {
            //Kontonr is numeric
            const int MaxShortIdLength = 6;
            // Longer digit strings keep their first 2 and last 4 digits: "12345678" becomes
            // "125678". This holds the parsed value at or below 999999.
            if (acctNr.Length > MaxShortIdLength)
                acctNr = acctNr.Substring(0, 2) + acctNr[^(MaxShortIdLength - 2)..];

            // Adds rather than XORs. With module id 5 the base is 83886080, and 83886080 + 125678
            // = 84011758.
            return (int)(shortId + uint.Parse(acctNr));
        }

        private static int GetShortIdFromLetters(string identifikation, uint shortId)
        {
            uint a = 0;
            string text = identifikation;
            for (int p = 0; p < text.Length; p++)
            {
                char i = text[p];

                // ROL
                a = (a << 8 | a >> 24);
                // A char is 16 bits wide, so characters above 0xFF also flip bits 8–15 and are not
                // limited to the low byte.
                a ^= i;
            }

            return (int)(shortId ^ a);
        }

        private static uint GenerateShortIdFromInstanceId(uint instanceId)
        {
            // Puts bytes 0 and 2 of the id into bits 24–31 and bytes 1 and 3 into bits 16–23,
            // combined with XOR. The low 16 bits are left free for the account part. For example,
            // id 258 (0x0102) becomes 0x02010000.
            return (instanceId & 0x000000FF) << 24 ^ (instanceId & 0x0000FF00) >> 8 << 16 ^ (instanceId & 0x00FF0000) >> 16 << 24 ^ (instanceId & 0xFF000000) >> 24 << 16;
        }
    }
}
