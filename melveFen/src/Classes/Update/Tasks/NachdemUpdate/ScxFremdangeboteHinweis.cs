/*
 * Removes all rows from limit_offer, negates kArtikel in lf_artikel rows whose cHerkunft begins
 * with http or mps, and, if any offer rows existed, posts a notice saying how many were removed.
 */
using System;
using melveFen.Classes.Update.Interface;
using Microsoft.Data.SqlClient;
using CYLATRO.Database;
using CYLATRO.Shared;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class ScxFremdangeboteHinweis : IPostVersionedUpdateTask
{
    #region Public Methods

    public int Sort => 0;

    public Version StartVersion => new(1, 6, 32, 0);

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        #region Fremdangebote-Feature Aktuell keine Unterstützung

        using SqlConnection trans = (SqlConnection)DbConnectionManager.Current.GetDbConnection();
        // The count is taken before the DELETE below, because afterwards the table is empty and
        // the notice would have no number to report.
        var amountForeignScxItems = trans.ExecuteScalar<int>(@"SELECT COUNT(*) Anzahl FROM limit_offer");

        trans.ExecuteNonQuery(@"DELETE FROM [dbo].[limit_offer]");

        trans.ExecuteNonQuery(
            @"Update lf_artikel SET kArtikel = kArtikel * -1 WHERE cHerkunft LIKE 'http%' OR cHerkunft LIKE 'mps%'");

        // When the table was already empty, no notice is posted.
        if (amountForeignScxItems > 0)
        {
            meldungsFramework.SetMessageWithStandardHtmlTemplate("Fremde Sales-Channel Angebote entfernt", "Hinweis",
                $"Bei {amountForeignScxItems} Sales-Channel Angeboten waren Tier 2 Shops angelegt. Da diese noch nicht unterstützt sind, wurden die Angebote entfernt.",
                "");
        }
        #endregion
    }

    #endregion
}
