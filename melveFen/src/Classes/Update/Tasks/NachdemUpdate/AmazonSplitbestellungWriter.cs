using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Amazon.AmazonBusiness;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Database;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AmazonSplitbestellungWriter : IPostVersionedUpdateTask
    {
        public int Sort => 1;
        public Version StartVersion => new Version(1, 4, 27, 2);
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            Progress = updateProgress;
            // Assigning Progress already set a resource title; this literal is assigned
            // afterwards, so it is the title that stays.
            updateProgress.Titel = "Amazon Splitbestellungen";

            foreach (var users in miroDexList.FindByAktiv(1))
            {
                // A new service instance is created for each user's batch.
                new AmazonBusinessService().WriteSplitbestellungKeys(WriteSplitOrdersFound(users.kUser));
            }
        }
        private IUpdateProgress _progress;
        public IUpdateProgress Progress
        {
            get => _progress;
            private set
            {
                _progress = value;
                _progress.Titel = Resources.UpdateResources.AmazonSplitbestellungWriter_ProgressTitle;
            }
        }
        private List<AmazonOrder> WriteSplitOrdersFound(int kUser)
        {
            var affectedOrders = new List<AmazonOrder>();

            // The WHERE on AU.kUser discards rows whose LEFT JOINs found no account, so only
            // positions whose shipping warehouse maps to this user's account remain. Orders with
            // cAbgeholt 'Y', deleted orders, and orders with nFND 2 are also excluded.
            var query = $@"
    -- Alle Auftrge ohne Amazon-Account
    SELECT
        tBestellpositionID AS kAuftragPosAmazon,
        aus.kPlattformKunde AS kBestellung,
        CONCAT('Amazon/', au.cName) AS cPlatform,
        tBestellpositionLegacyID AS cAmazonReferenzId
    FROM tBestellpositionAmazon ausPos
    LEFT JOIN tBestellung aus ON ausPos.tBestellungID = aus.tBestellungID
    LEFT JOIN pf_amazon_benutzer_seller ABS ON aus.kPlattformVersandlager = ABS.nPlattformVersandlager
    LEFT JOIN pf_amazon_benutzer AU ON AU.kBenutzer = ABS.kBenutzer
    WHERE
        AU.kUser = {kUser}
    AND
        aus.nFND <> 2
    AND
        aus.cAbgeholt <> 'Y'
    AND
        aus.cStatus <> '{(int)BestellungStatus.Deleted}'
    AND
        aus.nPlattform IN ({string.Join(",",prireTec.classes.solsaTec.cylatroPlattform.AlleAmazonPlattformen.Select(item => (int)item))})
";

            affectedOrders.AddRange(DbConnectionManager.Current.GetDbConnection().Query<AmazonOrder>(query));

            return affectedOrders;
        }
    }
}
