using System;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.ebay.Synchronize;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Ebay.Resources;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// The eBay sync that the native main program starts (036's CYLATRO_EbayAbgleich) and the sync dialog runs: for every
    /// eBay account that is not locked, under the one eBay sync session, the first commit's sync
    /// <see cref="CallEbaySynchronize"/>, then the calls it queued (the listings' runtime check, stock update, listing,
    /// revision and the upload results), one after the other.
    /// </summary>
    public static class EbayAbgleichService
    {
        /// <param name="nUpdateBilderBeschreibung">1: the listings' pictures and descriptions are updated too.</param>
        /// <param name="nGuiMode">0: run by the worker, no message boxes.</param>
        /// <param name="cRetValue">What the sync reports back to the main program.</param>
        public static void ExecuteEbayAbgleich(int nUpdateBilderBeschreibung, int nGuiMode, out string cRetValue)
        {
            IPlattformAbgleichOptionen options = PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen(
                bilderUndBeschreibungenAktualisieren: nUpdateBilderBeschreibung == 1,
                keineMessageboxenAnzeigen: nGuiMode == 0,
                initiatedByWorker: nGuiMode == 0);

            using var session = new UniqueEbaySessionManager("CYLATRO_EbayAbgleich");
            if (!session.StartSession())
            {
                cRetValue = "Der eBay-Abgleich läuft bereits auf einem anderen Client.";
                return;
            }

            Abgleichen(options, new LogManager());
            cRetValue = EbayResources.EbayAbgleichService_ExecuteEbayAbgleich______WORKER_BEENDET;
        }

        /// <summary>
        /// The sync of every eBay account that is not locked, under a session that the caller holds (the worker's or the
        /// sync dialog's); each account's log entries go to <paramref name="logManager"/>. A step that fails ends its
        /// account's sync (logged) and the next account's runs.
        /// </summary>
        public static void Abgleichen(IPlattformAbgleichOptionen options, ILogManager logManager)
        {
            var ebayUserList = new cylatroEbay_userList();
            ebayUserList.fillListFromDB("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser");
            foreach (cylatroEbay_user ebayUser in ebayUserList)
            {
                var gesamtprogress = new Gesamtprogress { LogManager = logManager };
                try
                {
                    new CallEbaySynchronize(ebayUser, gesamtprogress, options, null).Execute();
                    while (gesamtprogress.getCallToDo() > 0)
                    {
                        Call call = gesamtprogress.getNextCall();
                        if (!call.Execute() && call.Error != null)
                        {
                            logManager.WriteLog(ebayUser.cName, call.Callname + ": " + call.Error, LogEntry.Type.Error);
                        }
                    }
                }
                catch (Exception exception)
                {
                    logManager.WriteLog(ebayUser.cName, exception.Message, LogEntry.Type.Error, null, true);
                }
            }
        }

        /// <summary>
        /// Run by the sync dialog (PlattformAbgleichController) before a manual eBay sync, under the eBay sync session: the
        /// queued changes (ebay_geaenderte_laufende_angebote) of listings that no longer run leave the queue, as the sync
        /// revises running listings only.
        /// </summary>
        public static void RepairChangesConsistency()
        {
            EbaySynchronizeRepository.RemoveChangesOfItemsNotRunning();
        }
    }
}
