using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using lormeDor.Exceptions;
using melveFen.Forms.Ebay.Resources;
using melveFen.Staging.EbayVorlagen.EazyAuction;
using melveFen.Staging.EbayVorlagen.Services;
using melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Controls;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>Die eBay-Designvorlagen der Wawi und des eBay-Designservice.</summary>
    internal class EbayDesignvorlagenHelper
    {
        private readonly EbayVorlageVorschauControl vorschau;
        private readonly cylatroEbay_item ebayItem;

        /// <summary>Die Vorschau der Designvorlage eines Angebots in <paramref name="vorschau"/>.</summary>
        public EbayDesignvorlagenHelper(EbayVorlageVorschauControl vorschau, cylatroEbay_item ebayItem)
        {
            this.vorschau = vorschau;
            this.ebayItem = ebayItem;
        }

        /// <summary>
        /// Gleicht die Designvorlagen mit dem eBay-Designservice ab (<see cref="EbayVorlagenSynchronisationService"/>) und
        /// wartet darauf; Vorlagen mit fehlerhafter DotLiquid-Syntax werden danach als Fehler gemeldet.
        /// </summary>
        public static void SynchronizeFromEA()
        {
            var service = new EbayVorlagenSynchronisationService(new EACalls());
            try
            {
                service.Synchronize().Wait();
            }
            catch (AggregateException fehler) when (fehler.InnerExceptions.Count == 1)
            {
                ExceptionDispatchInfo.Capture(fehler.InnerException).Throw();
            }

            if (service.FehlerhafteVorlagen.Any())
            {
                throw new cylatroSolvableException(EbayResources.EbayDesignvorlagenHelper_SynchronizeFromEA_fehlerhafte_syntax,
                    EbayResources.EbayDesignvorlagenHelper_SynchronizeFromEA_Fehlerhafte_DotLiquid_Syntax_in_folgenden_Designvorlagen_
                    + string.Join(", ", service.FehlerhafteVorlagen));
            }
        }
    }
}
