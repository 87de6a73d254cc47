/*
 * Copies each article's ePID into one row per known eBay site, then clears the ePID on the article
 * itself. Both lists are built in memory first and written with one Save call each.
 */
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using System;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	public class EpidVonArtikelAufMarktplaetzeVerteilen : IPostVersionedUpdateTask
	{
		public int Sort { get; }

		public Version StartVersion => new Version(1, 3, 19, 0);


		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			var artikelMitEpidList = jallaZaList.fillByEpid_EpidHasValue();
			var siteList = cylatroEbay_xx_sitesList.FindAll();

			var artikelepidList = new jallaZaepidList();
			var artikelList = new jallaZaList();

			// For example, 3 articles with an ePID and 4 sites give 12 new rows.
			foreach (var artikel in artikelMitEpidList)
			{
				foreach (var site in siteList)
				{
					var trimmedEPid = artikel.cEPID.Trim();
					artikelepidList.Add(new jallaZaepid
					{
						kArtikel = artikel.kArtikel,
						cEpid = trimmedEPid,
						kSiteId = site.SiteID,
					});
				}

				// With no sites the ePID is kept on the article, as no copy would exist.
				if (siteList.Count > 0)
				{
					artikel.SetValue("cEPID", null);
					artikelList.Add(artikel);
				}
			}

			// The per-site rows are saved before the articles, so the ePIDs are written to their
			// new place before the articles lose them.
			artikelepidList.Save();
			artikelList.Save();
		}
	}
}
