/*
 * Presents debug and log-retention settings from a WawiOptions object to the settings page, plus
 * text summaries of how much space each log table group takes. The constructor queries
 * DatabaseInformation once per group, so these size strings show the database state at
 * construction and are not refreshed later. Every other property routes its get and set through
 * the base class's GetWrapped and SetWrapped, naming the WawiOptions member with a lambda
 * expression.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using CYLATRO.Database.Maintenance;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Einstellungen.EinstellungenNode.GlobaleEinstellungen;
using melveFen.Forms.Einstellungen.Resources;
using prireTec.classes.Models.GlobaleEinstellungen;
using WawiOptions = prireTec.classes.Models.GlobaleEinstellungen.WawiOptions;

namespace melveFen.Forms.Einstellungen.Globale.Debug;

sealed class DebugEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
{
    public DebugEinstellungenDataSource(WawiOptions wawiOptions, DatabaseInformation dbInformation) : base(wawiOptions)
    {
        // Single table names are wrapped with Yield so they take the same IEnumerable path as the
        // multi-table groups below.
        WawiProtokollTabelleninfo = GetTableSize(dbInformation, "tLog".Yield());
        // A group with several tables yields one combined string, so the eBay entry sums both
        // listed tables.
        EbayProtokollTabelleninfo = GetTableSize(dbInformation, new[] { "ebay_logbuch", "ebay_log" });
        AmazonProtokollTabelleninfo = GetTableSize(dbInformation, "pf_logbuch".Yield());
        WorkflowProtokollTabelleninfo = GetTableSize(dbInformation, "tWorkflowLog".Yield());
        RestApiProtokollTabelleninfo = GetTableSize(dbInformation, "tRestApiRequestLog".Yield());
        AuftragshistorieProtokollTabelleninfo = GetTableSize(dbInformation, new[] { "Verkauf.tAuftrag_Log", "Verkauf.tAuftragAdresse_Log", "Verkauf.tAuftragPosition_Log", "Verkauf.tAuftragPositionEigenschaft_Log", "Verkauf.tAuftragPositionIntervall_Log", "Verkauf.tAuftragZahlungsinfo_Log" });
        CylatroDraderioProtokollTabelleninfo = GetTableSize(dbInformation, new[] { "FulfillmentNetwork.tFulfillmentLog", "FulfillmentNetwork.tVorgang", "FulfillmentNetwork.tVorgang_FulfillmentLog" });
    }

    /// <summary>
    /// These summaries are plain auto-properties rather than wrapped ones, so assigning them never
    /// writes to WawiOptions.
    /// </summary>
    public string AmazonProtokollTabelleninfo { get; set; }
    public string EbayProtokollTabelleninfo { get; set; }
    public string WawiProtokollTabelleninfo { get; set; }
    public string WorkflowProtokollTabelleninfo { get; set; }
    public string AuftragshistorieProtokollTabelleninfo { get; set; }
    public string CylatroDraderioProtokollTabelleninfo { get; set; }
    public string RestApiProtokollTabelleninfo { get; set; }

    #region Wrapped Properties

    public string WebshopLogdateiPfad
    {
        get => GetWrapped(wo => wo.WebshopLogdateiPfad);
        set => SetWrapped(wo => wo.WebshopLogdateiPfad, value); 
    }
    public bool WebshopLogdateiErstellen
    {
        get => GetWrapped(wo => wo.WebshopLogdateiErstellen);
        set => SetWrapped(wo => wo.WebshopLogdateiErstellen, value); 
    }
    public bool DoNotDeleteShopDebugLogs 
    {
        get => GetWrapped(wo => wo.DoNotDeleteShopDebugLogs);
        set => SetWrapped(wo => wo.DoNotDeleteShopDebugLogs, value); 
    }
    public bool WorkflowsDeaktivieren 
    {
        get => GetWrapped(wo => wo.WorkflowsDeaktivieren);
        set => SetWrapped(wo => wo.WorkflowsDeaktivieren, value); 
    }
    public int WawiProtokollBereinigungsintervall 
    {
        get => GetWrapped(wo => wo.WawiProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.WawiProtokollBereinigungsintervall, value);
    }
    public int AmazonProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.AmazonProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.AmazonProtokollBereinigungsintervall, value);
    }
    public int EbayProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.EbayProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.EbayProtokollBereinigungsintervall, value);
    }
    public int WorkflowProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.WorkflowProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.WorkflowProtokollBereinigungsintervall, value);
    }
    public int AuftragshistorieProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.AuftragshistorieProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.AuftragshistorieProtokollBereinigungsintervall, value);
    }
    public int CylatroDraderioProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.CylatroDraderioProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.CylatroDraderioProtokollBereinigungsintervall, value);
    }
    public int RestApiProtokollBereinigungsintervall
    {
        get => GetWrapped(wo => wo.RestApiProtokollBereinigungsintervall);
        set => SetWrapped(wo => wo.RestApiProtokollBereinigungsintervall, value);
    }
    public bool AuftragshistorieAbAuftragsabschluss
    {
        get => GetWrapped(wo => wo.AuftragshistorieAbAuftragsabschluss);
        set => SetWrapped(wo => wo.AuftragshistorieAbAuftragsabschluss, value);
    }
    public bool AuftragshistorieAktivieren
    {
        get => GetWrapped(wo => wo.AuftragshistorieAktivieren);
        set => SetWrapped(wo => wo.AuftragshistorieAktivieren, value);
    }
    public bool FehlerberichteAutomatischSenden
    {
        get => GetWrapped(wo => wo.FehlerberichteAutomatischSenden);
        set => SetWrapped(wo => wo.FehlerberichteAutomatischSenden, value);
    }
    /// <summary>
    /// The exposed name AmazonBuchungstyp differs in casing from the wrapped member
    /// AmazonBuchungsTyp, so bindings must use the former.
    /// </summary>
    public int AmazonBuchungstyp
    {
        get => GetWrapped(wo => wo.AmazonBuchungsTyp);
        set => SetWrapped(wo => wo.AmazonBuchungsTyp, value);
    }

    #endregion

    /// <summary>
    /// Sums reserved size and row counts over all given tables and formats them with the localized
    /// resource text, which receives the row count first and the scaled size second.
    /// </summary>
    private string GetTableSize(DatabaseInformation dbInformation, IEnumerable<string> tableNames)
    {
        var reservedSize = 0;
        var rows = 0;
        // Tables for which GetTableSize returns null are skipped, so a missing table adds nothing;
        // if none are found, the text reports 0 rows and a size of 0.
        foreach (var tableSize in tableNames.Select(dbInformation.GetTableSize).Where(ts => ts != null))
        {
            // Both values come back as strings and are converted by TableSize.Parse before being
            // added to the running totals.
            reservedSize += TableSize.Parse(tableSize.ReservedSize);
            rows += TableSize.Parse(tableSize.Rows);
        }

        // The divisor 1024 * 1024.0 is a double, so the division is not truncated; for example, a
        // total reserved size of 3145728 becomes 3.0, and 1572864 becomes 1.5 instead of 1.
        return string.Format(GlobaleEinstellungenResources.TapPage_Debug_Text_Aktuelle_Groeße, rows, reservedSize / (1024 * 1024.0));
    }
}
