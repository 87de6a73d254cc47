/*
 * Imports shipment data files on a background task chain and shows a progress dialog that polls
 * it. The chain reads the files, marks delivery notes or shipments as shipped, sends shipping
 * mails for eligible delivery notes, collects the mail results into oResults, then stops both mail
 * queues. The first two follow-on steps run only if their predecessor ran to completion; the last
 * two run after any outcome. When the progress dialog returns, a result list is shown with each
 * delivery note number and the exception of its mail task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using melveFen.Classes.Mail.Worker;
using melveFen.Classes.Versand.SendungsdatenImport.Controller;
using melveFen.Classes.Versand.SendungsdatenImport.Templates;
using melveFen.Classes.Versand.SendungsdatenImport.Worker;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Versand.SendungsdatenImport;
using prireTec.classes.solsaTec;
using lormeDor;
using WindowsTaskDialog;
using melveFen.Classes.Mail.Messages.Factories;

namespace melveFen.Classes.Versand.SendungsdatenImport
{
    public class SendungsdatenImport
    {
        /// <summary>
        /// Filled by ladeErgebnisse on the background chain and read by ShowFehler once the wait
        /// dialog has returned.
        /// </summary>
        private readonly List<VersandmailSendenResult> oResults = new List<VersandmailSendenResult>();

        private readonly SendungsdatenImportReader oReader;
        private readonly cylatroLogistik oLogistiker;
        private Task oBgTask;
        private readonly MailQueuePool<VersandmailFactory> oMailQueue = new MailQueuePool<VersandmailFactory>();
        /// <summary>
        /// Queue handed to VersandmailSenden together with oMailQueue; both are stopped in
        /// warteAufQueues.
        /// </summary>
        private readonly ProducerConsumerQueue oMailCreatorQueue = new ProducerConsumerQueue(1);
        
        public SendungsdatenImport(cylatroLogistik oLogistik)
        {
            oLogistiker = oLogistik;
            
            oReader = new SendungsdatenImportReader(oLogistik.SendungsdatenImportVorlage);
        }

        public void Import(params string[] cFilenames_arr)
        {
            // oBgTask is the last continuation, warteAufQueues, so the dialog only sees
            // RanToCompletion after every earlier step and the queue shutdown have finished.
            oBgTask = Task.Factory
                          .StartNew(() => oReader.Read(cFilenames_arr))
                          .ContinueWith(setzeVersand, TaskContinuationOptions.OnlyOnRanToCompletion)
                          .ContinueWith((Task task) => sendeVersandmails(task), TaskContinuationOptions.OnlyOnRanToCompletion)
                          .ContinueWith(ladeErgebnisse)
                          .ContinueWith(warteAufQueues);
            
            ShowWaitForm();
            // Shows every collected mail result, not only failed ones.
            ShowFehler(oResults);
        }


        private void ShowWaitForm()
        {
            var oCancelledDialog = cylatroTaskDialog.DefaultCancelled;
            var oErrorDialog = cylatroTaskDialog.DefaultError;

            oCancelledDialog.CommonButtons = TaskDialogCommonButtons.Close;

            var oProgressDialog = cylatroTaskDialog.DefaultProgress;
            oProgressDialog.MainInstruction = "Sendungsdaten importieren...";
            oProgressDialog.Content = "Bitte haben Sie noch einen Augenblick Geduld, während die Sendungsdaten importiert werden.";

            // The dialog's timer notification polls oBgTask.Status; while the task is still
            // running, none of the cases match and the dialog stays open.
            oProgressDialog.Callback += (object sender, TaskDialogCallbackEventArgs args) =>
                                        {
                                            switch (args.Notification)
                                            {
                                                case TaskDialogNotification.Timer:
                                                    switch (oBgTask.Status)
                                                    {
                                                        case TaskStatus.Canceled:
                                                            if (oBgTask.Exception != null)
                                                            {
                                                                // Fehler aufgetreten: Wird in einem anderen Dialog angezeigt
                                                            }

                                                            // Switches the open dialog to the prepared cancelled
                                                            // page, whose only button is Close.
                                                            args.ActiveDialog.NavigatePage(oCancelledDialog);
                                                            break;
                                                        case TaskStatus.Faulted:
                                                            if (oBgTask.Exception != null)
                                                            {
                                                                // Fehler aufgetreten: Wird in einem anderen Dialog angezeigt
                                                            }

                                                            args.ActiveDialog.NavigatePage(oErrorDialog);
                                                            break;
                                                        case TaskStatus.RanToCompletion:
                                                            // Sendungsdaten importiert.
                                                            args.ActiveDialog.EnableButton((int)TaskDialogSimpleResult.Ok, true);
                                                            args.ActiveDialog.ClickButton((int)TaskDialogSimpleResult.Ok);
                                                            break;
                                                    }


                                                    break;
                                            }
                                        };

            cylatroTaskDialog.Show(oProgressDialog);
        }


        public SendungsdatenImportResult[] Results
        {
            // Null from the reader is turned into an empty array, so the Where filters below never
            // see null.
            get { return oReader.Results ?? new SendungsdatenImportResult[0]; }
        }


        private void setzeVersand(Task task)
        {
            // Only rows that matched a delivery note or a shipment are passed on to be marked as
            // shipped.
            var oVorgangResults_enum = Results.Where((SendungsdatenImportResult result) => result.oLieferschein != null || result.oVersand != null);
            VersandSetzen.setzeVersand(oVorgangResults_enum, oLogistiker);
        }


        private void ladeErgebnisse(Task<IEnumerable<VersandmailSendenResult>> task)
        {
            // task.Result rethrows if the send step faulted or was skipped, which faults this
            // continuation.
            oResults.AddRange(task.Result);
        }


        private IEnumerable<VersandmailSendenResult> sendeVersandmails(Task task)
        {
            var oVorgangResults_enum = Results.Where((SendungsdatenImportResult result) => result.oLieferschein != null || result.oVersand != null);

            // Liste erstellen, für wie viele Lieferscheine Versandmails verschickt werden sollen.
            var oVersandmails_enum = oVorgangResults_enum.Select((SendungsdatenImportResult oResult) => oResult.oLieferschein ?? oResult.oVersand.Lieferschein)
                                                         .Where((cylatroLieferschein oLieferschein) => oLieferschein.IstKomplettVersendet &&
                                                                                                   oLieferschein.SollVersandmailGesendetWerden &&
                                                                                                   !oLieferschein.IstVersandmailGesendet)
                                                         .Distinct(cylatroLieferschein.Comparer.Default);

            
            return VersandmailSenden.sendeVersandmails(oVersandmails_enum, oMailQueue, oMailCreatorQueue);
        }


        private void warteAufQueues(Task task)
        {
            // Both queues are stopped and drained before the chain ends. task.Wait then rethrows a
            // failure or cancellation of ladeErgebnisse, so the polled task ends Faulted instead
            // of RanToCompletion.
            oMailCreatorQueue.StopAndWait();
            oMailQueue.StopAndWait();
            task.Wait();
        }


        private static void ShowFehler(IEnumerable<VersandmailSendenResult> oResults_enum)
        {
            using (var frmFehler = new SendungsdatenImportFehler())
            {
                // One row per result. Task.Exception is null for a task that did not fault, so
                // successful mails appear with no error.
                frmFehler.DataSource = new BindingList<VorgangErgebnis>(oResults_enum.Select((VersandmailSendenResult oResult) =>
                                                                                                  new VorgangErgebnis(oResult.oLieferschein.cLieferscheinNr, oResult.Task.Exception))
                                                                                     .ToList());


                frmFehler.ActionFehlerDetails.Run += (object sender, cylatroActionRunEventArgs<VorgangErgebnis> args) =>
                                                     {
                                                         // Only the first selected row is used; a null error
                                                         // shows nothing.
                                                         var exception = args.SelectedItems[0].Error;
                                                         if (exception != null)
                                                         {
                                                             cylatroErrorHandler.Show(exception);
                                                         }
                                                     };

                
                frmFehler.ShowDialog();
            }
        }
    }
}
