/*
 * Defines the kinds of content a CSV column can be assigned, and which of them must be present.
 * Each enum member has a Display attribute that resolves its label from ZahlungResources, so lists
 * and combo boxes can show a localized name instead of the member name. GetPflichtspalten names
 * the subset of column types that is required; all other types are optional.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV;

/// <summary>
/// Mögliche Inhalte der CSV-Spalten.
/// </summary>
internal sealed class CsvSpaltenMigration
{
    /// <summary>
    /// Enum der möglichen Spaltenbelegungen.
    /// </summary>
    public enum CsvSpaltentyp
    {
        /// <summary>
        /// As the first member without an explicit value, Ignorieren is 0, so
        /// default(CsvSpaltentyp) and any uninitialized field of this type mean "ignore column".
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Ignore))]
        Ignorieren,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_BookingDate))]
        Buchungsdatum,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Umsatz))]
        Umsatz,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck1))]
        Verwendungszweck1,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck2))]
        Verwendungszweck2,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck3))]
        Verwendungszweck3,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck4))]
        Verwendungszweck4,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck5))]
        Verwendungszweck5,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Verwendungszweck6))]
        Verwendungszweck6,

        /// <summary>
        /// The family name is mandatory, but the first name (UmsatzNameVorname) is not, so a CSV
        /// with a single name column can still be mapped.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Name))]
        UmsatzNameName,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Prename))]
        UmsatzNameVorname,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_AcctNo))]
        UmsatzKonto,

        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_AcctInfo))]
        UmsatzKontozusatz,

        /// <summary>
        /// Values are implicit and sequential, running from 0 for Ignorieren up to 13 for
        /// WaehrungIso. Inserting or reordering members shifts the numeric value of every member
        /// after that point.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Column_Currency))]
        WaehrungIso
    }
    
    /// <summary>
    /// Returns four types: booking date, amount, family name and the first purpose line.
    /// Verwendungszweck2 to 6, first name, account, account suffix and currency are not required.
    /// </summary>
    public static IList<CsvSpaltentyp> GetPflichtspalten()
    {
        // A new list is built on each call, so a caller can change the returned list without
        // affecting later calls.
        return new List<CsvSpaltentyp>
        {
            CsvSpaltentyp.Buchungsdatum,
            CsvSpaltentyp.Umsatz,
            CsvSpaltentyp.UmsatzNameName,
            CsvSpaltentyp.Verwendungszweck1
        };
    }
}
