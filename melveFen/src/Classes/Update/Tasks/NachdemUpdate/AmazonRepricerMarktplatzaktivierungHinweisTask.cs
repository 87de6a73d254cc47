/*
 * Post-update task that, for each Pf account without a row in dbo.tRepricerAccount, fetches
 * repricer cost data, stores the account's marketplaces and posts one summary message. Run loads
 * the accounts, skips those that already have a repricer row and calls GetCost for the rest. It
 * converts each returned marketplace to a platform id and persists the results through
 * MarketplaceService. Processed account names are collected together with either their active
 * marketplaces or the error text of a failed call, and these lines form the detail part of the
 * message. No message is posted when there are no accounts or when every account already has a
 * repricer row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Amazon.Contracts.Domain;
using CYLATRO.Wawi.Amazon.Repricer.Client.Calls;
using CYLATRO.Wawi.Amazon.Repricer.Client.Model;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.ApplicationServices.Marketplace;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.Contracts.Domain.Account;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.Contracts.Domain.Marketplace;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.Converter;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.Domain.Marketplace;
using CYLATRO.Wawi.Amazon.Repricer.Verwaltung.Repository.Marketplace;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Erstellt die synchronisations Meldung, dass Marktplätze in den Pf-Accounts hochgezählt wurden!
    /// </summary>
    public class AmazonRepricerMarktplatzaktivierungHinweisTask : IPostVersionedUpdateTask
    {
        public void RunSilentForTester()
        {
        }

        /// <summary>
        /// Counts rows in dbo.tRepricerAccount for the account id through a parameterised query;
        /// any count above zero makes Run skip the account. Each call opens and disposes its own
        /// connection.
        /// </summary>
        private bool CheckIfRepricerForAccountExists(int accountId)
        {
            using (var con = DbConnectionManager.Current.GetDbConnection())
            {
                var repId = new System.Data.SqlClient.SqlParameter("@repid", SqlDbType.Int)
                {
                    Value = accountId
                };

                con.Open();
                        
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM dbo.tRepricerAccount WHERE kAccount = @repid", repId) > 0;
            }
        }

        #region public Propertie

        /// <inheritdoc />
        public int Sort => 0;

        public Version StartVersion => new Version(1, 5, 27, 0);

        #endregion

        #region public Methoden

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Loads all Pf accounts from the database; an empty list ends the task without a
            // message.
            var pfuser = new miroDexList();
            pfuser.fillListFromDB();

            if (pfuser.Count == 0)
            {
                return;
            }

            var marketplaceService = new MarketplaceService(new MarketplaceRepository());

            // Keyed by account name; besides error texts, it also holds successful accounts, whose
            // value is their list of active marketplaces.
            var erroredPfList = new Dictionary<string, string>();

            // Set as soon as an account passes the repricer check, before its cost call, so a
            // failed call alone still leads to a message.
            bool addedMarketplaces = false;
            
            // Marks that at least one cost call threw; it adds the hint paragraph about updating
            // the repricer to the message.
            bool errorCall = false;
            
            foreach (miroDex miroDex in pfuser)
            {
                if (CheckIfRepricerForAccountExists(miroDex.kUser))
                {
                    continue;
                }

                addedMarketplaces = true;


                RepricerCostResponse repricerCost;

                try
                {
                    //RepricerCostResponse holen
                    repricerCost = new GetCost(miroDex).GetRepricerCost(DateTime.Now);
                }
                catch (Exception e)
                {
                    errorCall = true;
                    erroredPfList.Add(miroDex.cName, "Die Anfrage für diesen Marktplatz ist fehlgeschlagen: " + e.Message);
                    // A failing account is not persisted, and the loop moves on to the next one.
                    continue;
                }

                //Marketplace Entities erzeugen
                var marketplaceEntityList = new List<IMarketplaceEntity>();

                foreach (var repricingMarketplace in repricerCost.Data.MarketplaceList)
                {
                    // Marketplaces the converter cannot map come back as null and are left out of
                    // both the persisted list and the summary.
                    var platformId = MarketplaceIdToPlatformIdConverter.Convert(repricingMarketplace.Marketplace);

                    if (platformId != null)
                    {
                        // Each entity gets a new MarketplaceKey, is tied to the account through
                        // AccountKey(kUser) and keeps the Active flag from the response.
                        marketplaceEntityList.Add(new MarketplaceEntity(new MarketplaceKey(), new AccountKey(miroDex.kUser), platformId.Value,
                            repricingMarketplace.Active));
                    }
                }

                marketplaceService.Persist(marketplaceEntityList);

                // Lists only active platforms by display name; e.g. two active entries are joined
                // as their two display names separated by ", ".
                erroredPfList.Add(miroDex.cName, string.Join(", ", marketplaceEntityList.Where(m => m.Active).Select(m => EnumExtensions.GetValueDisplayName<Platform>(m.PlatformId.ToString()))));
            }

            var errorSB = new StringBuilder();

            // Each account becomes one line ending in an HTML <br>, so the detail part shows line
            // breaks inside the template.
            foreach (var wow in erroredPfList)
            {
                errorSB.AppendLine("Pf-Account: " + wow.Key + " | Aktive Marktplätze: " + wow.Value + "<br>");
            }

            // Checked only after the summary is built; if no account was processed, nothing is
            // posted.
            if (!addedMarketplaces)
            {
                return;
            }

            string message =
                "<p>Dem Pfeffer Account für den Automated Repricer wurde der Marktplatz \"Vereinigte Arabische Emirate\" automatisch hinzugefügt.</p>";

            if (errorCall)
            {
                message +=
                    "<br>Der Repricer muss bei den einzelnen Accounts aktualisiert werden, damit alle neuen Marktplätze sichtbar sind.<br><br>";
            }

            // The main text and the account list go in as separate HTML parts, under the area
            // "Amazon Repricer".
            meldungsFramework.SetMessageWithStandardHtmlTemplate("Amazon Repricer", "Hinweis Meldung zu Marktplätzen",
                message,
                $"<p><b>Pf-Accounts und deren aktive Marktplätze:</b><br>{errorSB}</p>");
        }

        #endregion
    }
}
