/*
 * Moves article minimum stock values into per-warehouse entries when the INDIVIDUELLE_PREISE
 * option row is present. SilentRun drives it: it checks for articles and for the option, reads the
 * minimum stock rows, writes them to a desktop text file, copies them to the warehouse in the
 * static SelectedWarenlagerKey if one is set, and then deletes the option row. Run is empty, so
 * here the migration starts only through RunSilentForTester.
 */
using CYLATRO.Data.Contracts.Keys;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using melveFen.Classes.Update.Interface;
using CYLATRO.Data.EntityContext.Entities.Artikelverwaltung;
using CYLATRO.Database;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst;

public partial class MindestbestandAngepasstTask : IPostVersionedUpdateTask
{
    /// <summary>
    /// Each row found means the INDIVIDUELLE_PREISE option is set; without one SilentRun skips the
    /// migration.
    /// </summary>
    private static readonly string PreisQuery =
        """SELECT kOptionswert as value, cKey as [key] FROM tOptionswert WHERE cKey = 'INDIVIDUELLE_PREISE'""";

    /// <summary>
    /// Deletes the same option row that PreisQuery looks for, so after Cleanup has run, a later
    /// SilentRun stops at the option check.
    /// </summary>
    private static readonly string SettingsQuery =
        """DELETE FROM tOptionswert WHERE cKey = 'INDIVIDUELLE_PREISE'""";

    /// <summary>
    /// Folder on the current user's desktop, created on demand by ExportMindestbest.
    /// </summary>
    private static readonly string exportPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "ArtikelmindestbeständeAlt");

    private static readonly string exportFile = Path.Combine(exportPath, "Artikelmindestbestände.txt");

    /// <summary>
    /// Wird benötigt, da Tests den UserInterface-Flow nicht durchlaufen.
    /// </summary>
    public void RunSilentForTester()
    {
        SilentRun();
    }

    #region Helper

    /// <summary>
    /// Handles the execution of the task silently. Used for test runs
    /// </summary>
    /// <returns>True if the data has been migrated correctly.</returns>
    private bool SilentRun()
    {
        // The using declaration disposes the connection on every return path.
        using var c = DB.ConnectionFactory();

        if (!CheckIfArticlesExist(c))
        {
            return false;
        }

        if (!CheckIfMindestbestaendeAreUsed(c))
        {
            return false;
        }

        var listArtikelMindestbestand = c.Query<ArtikelMindestbestandEntity>(GetArtikelsWithMindestbest()).ToList();

        ExportMindestbest(listArtikelMindestbestand);

        // With no warehouse selected, the values are still exported and the option is still
        // deleted.
        if (SelectedWarenlagerKey != null)
        {
            TransferData(c, SelectedWarenlagerKey, listArtikelMindestbestand);
        }

        Cleanup(c);

        // True whenever rows were found, even if no transfer took place.
        return listArtikelMindestbestand.Any();
    }

    private bool CheckIfArticlesExist(SqlConnection c)
    {
        var anyArticles = c.Query<ArtikelEntity>("""SELECT kArtikel FROM tArtikel""").Any();

        return anyArticles;
    }

    private void TransferData(SqlConnection c, WarenlagerKey selectedWarenlagerKey, List<ArtikelMindestbestandEntity> listArtikelMindestbestand)
    {
        // Each entry keeps its article and takes the selected warehouse, with nMindestbestand
        // copied into fMindestbestand; article 12 with 5 becomes kArtikel 12, fMindestbestand 5.
        c.Create(
            listArtikelMindestbestand.Select(
                x => new ArtikelMindestbestandProWarenLagerEntity { kArtikel = x.kArtikel, kWarenlager = selectedWarenlagerKey.kWarenlager, fMindestbestand = x.nMindestbestand }),
            7200);
    }

    private static void ExportMindestbest(List<ArtikelMindestbestandEntity> listArtikelMindestbestand)
    {
        if (listArtikelMindestbestand.Any())
        {
            var export = new StringBuilder();

            export.AppendLine("ArtikelId;ArtikelArtikelnummer;Mindestbestand");

            foreach (var artikelMindestbestandEntity in listArtikelMindestbestand)
            {
                // Semicolon-separated line; article 12 with number A-100 and minimum 5 gives
                // 12;A-100;5.
                export.AppendLine($"{artikelMindestbestandEntity.kArtikel};{artikelMindestbestandEntity.cArtNr};{artikelMindestbestandEntity.nMindestbestand}");
            }

            if (!Directory.Exists(exportPath))
            {
                Directory.CreateDirectory(exportPath);
            }

            // Overwrites any earlier export at this path; for an empty list nothing is written.
            File.WriteAllText(exportFile, export.ToString());
        }
    }

    private static void Cleanup(SqlConnection c)
    {
        c.ExecuteNonQuery(SettingsQuery, commandTimeout: 7200);
    }

    /// <summary>
    /// Checks for the IndividuelPreis setting.
    /// </summary>
    /// <returns>True if the IndividuelPreis setting exists.</returns>
    private static bool CheckIfMindestbestaendeAreUsed(SqlConnection c)
    {
        return c.Query<cylatroOptions>(PreisQuery)
                        .Any();
    }

    #endregion

    #region IUpdateTask

    public int Sort => 0;

    #endregion

    #region IPostUpdateTask

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
    }

    /// <summary>
    /// Static, so a value set before the run is shared by all instances; null skips TransferData.
    /// </summary>
    internal static WarenlagerKey SelectedWarenlagerKey { get; set; }

    #endregion

    #region IPostVersionedUpdateTask

    public Version StartVersion => new(1, 6, 9);

    #endregion
}
