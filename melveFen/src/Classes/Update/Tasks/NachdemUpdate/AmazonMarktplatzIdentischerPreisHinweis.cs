/*
 * Warns once after the update when some seller SKU's Amazon offers mostly share one price,
 * provided the update started at or above the affected version. Users with at most one channel are
 * skipped. For the first other user, every offer row is grouped by SKU and then by price, and the
 * first SKU that passes the threshold sets the message and ends Run.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public partial class AmazonMarktplatzIdentischerPreisHinweis : IPostVersionedUpdateTask
    {
        private readonly int _sort;

        public int Sort => _sort;

        public Version MinimumAffectedVersion => new Version(1, 5, 41, 0);

        public Version StartVersion => new Version(1, 5, 45, 1);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
			if (UpdateInformation.UpdateStartVersion < MinimumAffectedVersion)
			{
				return;
			}
				
			updateProgress.Titel = "Amazonfehlerexport";

			var dbConnection = DbConnectionManager.Current.GetDbConnection();
			var users = new miroDexList();
			users.getAllObjects();

			foreach (var user in users)
            {
				var channels = new cylatroPlattformList();
				channels.fillListFromDB($" WHERE kUser = {user.kUser} ");

				if(channels.Count <= 1)
                {
					continue; //Only check users with more than one channel
                }

				// The query reads the whole offer table, not only this user's rows, and runs again
				// for each user who has several channels.
				foreach(var amazonAccountGroup in dbConnection.Query<AmazonAngebotPreis>($@" SELECT aa.cSellerSKU, aa.nPlattform, aa.fPrice FROM pf_amazon_angebot aa ").GroupBy(data => data.SellerSKU))
                {
					// Price groups are ordered by size, so the "first" group is the
					// largest.
					var parentPriceGroups = amazonAccountGroup.GroupBy(data => data.fPrice).OrderByDescending(group => group.Count()).ToArray();

					var mostOccurancys = parentPriceGroups.First().Count();
					var nonParentItemCount = new List<AmazonAngebotPreis>();

					foreach (var priceGroup in parentPriceGroups.Skip(1))
                    {
						nonParentItemCount.AddRange(priceGroup);
					}

					// Example: prices 10, 10, 12, 13, 14 give a largest group of 2 and a remainder
					// of 3; (2 + 3) / 2 truncates to 2, so the warning fires even though only two
					// of five prices match.
					var occurancySum = nonParentItemCount.Count;
					//Check for identical Prices, if at least half of the prices are identical set Hinweis
					if (mostOccurancys > 1 && mostOccurancys >= (mostOccurancys + occurancySum)/2)
                    {
						meldungsFramework.SetMessageHtml("Amazonfehlerexport", "Achtung: Es konnte nicht eindeutig identifiziert werden welcher Amazon Marktplatz der Parent ist. Bitte mitteilen auf welchem Marktplatz automatischer Amazon Express nur den identischen Preis meldet.");
						return;
					}
				}
            }
		}

		[Table("pf_amazon_angebot", Schema = "dbo")]
		private class AmazonAngebotPreis
        {
			[Column("cSellerSKU", TypeName = "varchar")]
			public string SellerSKU { get; set; }

			[Column("nPlattform", TypeName = "int")]
			public int nPlattform { get; set; }

			[Column("fPrice", TypeName = "decimal")]
			public float fPrice { get; set; }
        }
    }
}
