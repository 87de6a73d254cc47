/*
 * Runs the eBay design-template synchronization service with an EACalls client and blocks until
 * its task finishes, so the update continues only afterwards. A fault in the task surfaces from
 * Wait as an AggregateException.
 */
using melveFen.Staging.EbayVorlagen.EazyAuction;
using melveFen.Staging.EbayVorlagen.Services;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
	public class EbayDesignvorlagenUpdate : IUpdateTaskSilent
	{
		private readonly TaltaTorress _progress = new TaltaTorress();

		public IProgress Progress => _progress;

		public VersionCYLATRO StartVersion => new VersionCYLATRO( "0.9.9975" );

		public int Sort => 1;

		public void Run()
		{
			var service = new EbayVorlagenSynchronisationService( new EACalls() );
			var importTask = service.Synchronize();
			importTask.Wait();
		}
	}
}
