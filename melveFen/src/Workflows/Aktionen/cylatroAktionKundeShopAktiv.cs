/*
 * Workflow action that sends a customer to a configured online shop through the sync service. The
 * customer key comes from the dispatched input, and the shop comes from the persisted ShopKey.
 * WaitForProcess decides whether the run blocks until the transfer finishes or hands the transfer
 * to the workflow context as a background task. In both modes a failed transfer is logged and not
 * rethrown, so the workflow carries on.
 */
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Sync.Contracts.ApplicationServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("An Onlineshop senden")]
    [Configurator(ConfiguratorType = typeof(Konfiguration.cylatroAktionKundeShopAktivKonfigurator))]
    [DataContract]
    public class cylatroAktionKundeShopAktiv : cylatroLiquidableAktion
    {
        /// <summary>
        /// Backing fields for the two persisted settings; the code writes them only through the
        /// property setters, so each change raises a notification.
        /// </summary>
        private int _shopKey;
        private bool _waitForProcess;

        public override string ToString()
        {
            // Falls back to an empty string, so the action never shows a null caption.
            return DisplayName ?? "";
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, cyteVo.IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);
            ISyncService syncService;
            try
            {
                // If the service can't be resolved, the error is rethrown as a WorkflowException
                // that keeps the original message and names this method as its source.
                syncService = this.GetDependencyResolver().GetInstance<ISyncService>();
            }
            catch (Exception exc)
            {
                throw new WorkflowException(exc.Message, "AktionAusfuehren");
            }

            var kShop = new ShopKey(ShopKey);

            // Das Kundenobjekt ermitteln
            KundeKey key = null;

            // Both supported customer input types expose kKunde; for any other input type, key
            // stays null and is still passed to SendKundeAsync.
            if (input is prireTec.classes.virtualDBClasses.cylatroKundendetails)
            {
                var kundenDetails = input as prireTec.classes.virtualDBClasses.cylatroKundendetails;
                key = new KundeKey(kundenDetails.kKunde);
            }
            else if (input is Models.PropertyProxy.Kunde.KundendetailsProxy)
            {
                var kundenDetails = input as Models.PropertyProxy.Kunde.KundendetailsProxy;
                key = new KundeKey(kundenDetails.kKunde);
            }

            // Synchronous mode blocks the workflow thread until the transfer completes, so later
            // actions run after it; errors go to the trace and to the workflow logger under this
            // workflow and action.
            if (WaitForProcess)
            {
                try
                {
                    AsyncHelpers.RunSync(() =>
                    {
                        return syncService.SendKundeAsync(key, kShop);
                    });
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    logger.Log(prireTec.classes.solsaTec.evneRellog.LogLevel.Error, $"Der Kunde konnte nicht an den Shop übertragen werden.", input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
                }
            }
            else
            {
                // Background mode registers the task with the workflow context and returns at
                // once; the token passed here only stops the task if cancellation comes before it
                // starts.
                WorkflowContext.Add(Task.Run(async () =>
                {
                    var guid = logger.Guid;
                    try
                    {
                        await syncService.SendKundeAsync(key, kShop).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // The task writes its own log entry and tags it with the logger's Guid, so
                        // the failure is grouped with the entries of the run that started it.
                        var log = WorkflowLogger.CreateLogEntry(prireTec.classes.solsaTec.evneRellog.LogLevel.Error, ex.Message, input.ToString(), input.BrowsePK, WorkflowAktion.kWorkflowAktion, WorkflowAktion.kWorkflow);
                        log.uniqueId = guid;
                        log.Save();
                    }
                }, cancellationToken));
            }
        }

        [DataMember]
        [Require("Bitte wählen Sie einen Onlineshop aus.")]
        public int ShopKey
        {
            get { return _shopKey; }
            set
            {
                // Stores and notifies only on a real change, so assigning the same shop again
                // raises no PropertyChanged.
                if (_shopKey != value)
                {
                    _shopKey = value;
                    RaisePropertyChanged("ShopKey");
                }
            }
        }

        /// <summary>
        /// True makes the action wait for the transfer; false, the default for a bool, lets it run
        /// in the background.
        /// </summary>
        [DataMember]
        public bool WaitForProcess
        {
            get { return _waitForProcess; }
            set
            {
                if (_waitForProcess != value)
                {
                    _waitForProcess = value;
                    RaisePropertyChanged("WaitForProcess");
                }
            }
        }
    }
}
