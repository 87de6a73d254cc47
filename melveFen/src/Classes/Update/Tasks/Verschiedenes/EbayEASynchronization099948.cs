/*
 * Runs the same design-template synchronization as the 0.9.9930 task, here for version 0.9.9948,
 * reporting 0 percent before the call and 100 percent after it.
 */
using System;
using System.Activities.Statements;
using melveFen.Classes.Ebay.Helper;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class EbayEASynchronization099948 : IUpdateTaskSilent
    {
        private TaltaTorress _progress;

        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9948");

        public int Sort => 0;

        public void Run()
        {
            // Run uses _progress without creating it, so the Progress getter must be read before
            // Run is called.
            _progress.PercentComplete = 0;
            // Zur Prüfung ob die Designvorlagen in der Wawi mit denen im EA identisch sind
            EbayDesignvorlagenHelper.WawiUpdate_SynchronizeFromEA();
            _progress.PercentComplete = 100;
        }

        public IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Synchronisiere eBay Designvorlagen.";
                }

                return _progress;
            }
        }
    }
}
