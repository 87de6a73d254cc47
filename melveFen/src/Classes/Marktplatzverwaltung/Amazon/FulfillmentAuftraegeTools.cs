/*
 * Turns fulfillment orders into output jobs and handles the grid actions of a fulfillment order
 * list. SendLautVoreinstellung saves an unsaved order and its positions, reads the output flags
 * from the warehouse's service-provider settings through GetAusgabeModusForFulfillmentAuftrag, and
 * then takes one of two paths. For type 2 orders it starts a Draderio outbound process. Otherwise
 * it calls the static Send, which runs a separate AusgabeController job per document kind. The
 * instance handlers each act on the rows selected in the list, using the same static helpers.
 * After changing data they invoke the two refresh callbacks passed to the constructor.
 */
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using talteNor.Actions;
using CYLATRO.Wawi.Application;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Outbound;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe.Prozesse;
using melveFen.Classes.Versand.Fulfillment;
using melveFen.ControllerClasses;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;
using melveFen.Forms.Modules;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang;
using prireTec;
using prireTec.Attributes;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon
{
    /// <summary>
    /// Instances exist only to serve list actions; the static members can be used without one.
    /// </summary>
    public class FulfillmentAuftraegeTools
    {
        /// <summary>
        /// Callback that reloads the order grid; the deleting, resending and status-changing
        /// handlers call it after processing every selected row.
        /// </summary>
        private readonly Action _refreshAuftraege;
        /// <summary>
        /// Callback that reloads the position grid; the gift-text and note editors call it, and so
        /// does the status change.
        /// </summary>
        private readonly Action _refreshPositionen;

        /// <summary>
        /// Both callbacks are invoked without a null check, so callers must supply non-null
        /// delegates.
        /// </summary>
        internal FulfillmentAuftraegeTools(Action refreshAuftraege, Action refreshPositionen)
        {
            _refreshAuftraege = refreshAuftraege;
            _refreshPositionen = refreshPositionen;
        }

        /// <summary>
        /// Versendet den Amazon Fulfillment-Auftrag nach dessen Voreinstellungen.
        /// </summary>
        /// <param name="oFulfillmentAuftrag">Fulfillment-Auftrag</param>
        /// <returns>Ergebnis des Versands</returns>
        public static FulfillmentSendResult SendLautVoreinstellung(cylatroFulfillmentauftrag oFulfillmentAuftrag)
        {
            // A null order gets no processing and yields FulfillmentSendResult.Default.
            if(oFulfillmentAuftrag != null)
            {
                // Only type 1 orders are saved and handed to FulfillmentSendenService here;
                // execution then continues below for every type.
                if(oFulfillmentAuftrag.nFulfillmentDienstleister == 1)
                {
                    // A key of 0 marks an order that is not yet in the database, so it is inserted
                    // first and the new key is stored back on the object.
                    if(oFulfillmentAuftrag.kFulfillmentAuftrag == 0)
                    {
                        oFulfillmentAuftrag.kFulfillmentAuftrag = oFulfillmentAuftrag.insertInDB();
                        // Every position gets the new order key before it is written. Positions
                        // without their own key are inserted; positions that already have one are
                        // updated so they point at the new order.
                        foreach(cylatroFulfillmentauftragpos oFulfillmentAuftragPos in oFulfillmentAuftrag.Positionen)
                        {
                            oFulfillmentAuftragPos.kFulfillmentAuftrag = oFulfillmentAuftrag.kFulfillmentAuftrag;
                            if(oFulfillmentAuftragPos.kFulfillmentAuftragPos == 0)
                            {
                                oFulfillmentAuftragPos.kFulfillmentAuftragPos = oFulfillmentAuftragPos.insertInDB();
                            }
                            else
                            {
                                oFulfillmentAuftragPos.updateInDB();
                            }
                        }
                    }
                    // The order is reloaded from the database by key, so the following send works
                    // on the stored state, including generated values.
                    oFulfillmentAuftrag.fillFromDB(oFulfillmentAuftrag.kFulfillmentAuftrag);
                    // SendWithGui takes a list, so the single order is wrapped in a one-element
                    // list.
                    FulfillmentSendenService.Default.SendWithGui(new[] { oFulfillmentAuftrag }.ToList());
                }

                // The output flags are computed for every type. For type 1 this means the order
                // goes through SendWithGui above and then also through the local output in the
                // else branch.
                FulfillmentAusgabeModus modus = GetAusgabeModusForFulfillmentAuftrag(oFulfillmentAuftrag);

                if(oFulfillmentAuftrag.nFulfillmentDienstleister == 2)
                {
                    // The key and the logging process tie this outbound call to the same process
                    // that DruckenNachVersandabschluss later retrieves with Get(key).
                    IDraderioMerchantOutboundService merchantOutboundService = Draderio.Merchant.OutboundService;
                    var key = new FulfillmentAuftragKey(oFulfillmentAuftrag.kFulfillmentAuftrag);
                    // StartSync opens the logging process for this order.
                    // DruckenNachVersandabschluss looks it up later instead of starting a new one.
                    LoggingVorgang vorgang = Draderio.Merchant.MerchantAuftragAusliefernVorgangService.StartSync(key);
                    try
                    {
                        // Only the two Draderio bits of modus affect this call. Local print, fax
                        // or mail flags are not passed on here.
                        ExpectedOutboundDocuments draderioOutboundDocuments = GetDraderioExpectedDocumentsByAusgabemodus(modus);
                        var result = merchantOutboundService.AusliefernSendToDraderioAndPrepareForPrinting(key, vorgang, draderioOutboundDocuments);
                        // A false result from the outbound service ends the method with Default,
                        // the same as a thrown exception below.
                        if(!result)
                        {
                            return FulfillmentSendResult.Default;
                        }
                    }
                    catch(Exception)
                    {
                        return FulfillmentSendResult.Default;
                    }

                    // DraderioSuccessful is returned only on this path; every other outcome, including
                    // a successful type 1 send, yields Default.
                    return FulfillmentSendResult.DraderioSuccessful;
                }
                else
                {
                    // Type 1 orders and any type other than 2 reach this branch, so the local
                    // output runs using the flags from the warehouse settings.
                    Send(oFulfillmentAuftrag, modus);
                }
            }

            return FulfillmentSendResult.Default;
        }

        /// <summary>
        /// Löst das Drucken des Fulfillment-Auftrags nach Versandabschluss aus.
        /// </summary>
        /// <param name="oFulfillmentAuftrag">Fulfillment-Auftrag</param>
        public static void DruckenNachVersandabschluss(cylatroFulfillmentauftrag oFulfillmentAuftrag)
        {
            // Only type 2 orders trigger anything; for every other type the method does nothing.
            if(oFulfillmentAuftrag.nFulfillmentDienstleister == 2)
            {
                FulfillmentAusgabeModus modus = GetAusgabeModusForFulfillmentAuftrag(oFulfillmentAuftrag);
                IDraderioMerchantOutboundService merchantOutboundService = Draderio.Merchant.OutboundService;
                var key = new FulfillmentAuftragKey(oFulfillmentAuftrag.kFulfillmentAuftrag);
                // Get retrieves the process that SendLautVoreinstellung opened with StartSync for
                // the same key, so these steps are logged under it.
                LoggingVorgang vorgang = Draderio.Merchant.MerchantAuftragAusliefernVorgangService.Get(key);
                ExpectedOutboundDocuments draderioOutboundDocuments = GetDraderioExpectedDocumentsByAusgabemodus(modus);

                // Send runs the local output jobs, and WhenAll waits on their tasks. The
                // continuation is not awaited, so the method returns at once and the success or
                // failure report follows later. If Send yields no jobs, WhenAll over an empty
                // array completes successfully, and success is reported.
                Task.WhenAll(Send(oFulfillmentAuftrag, modus).Select(p => p.Task).ToArray())
                    .ContinueWith(async task =>
                    {
                        // A faulted WhenAll means at least one output job failed; task.Exception
                        // then holds all their errors.
                        if(!task.IsFaulted)
                        {
                            try
                            {
                                await merchantOutboundService.AusliefernOnPrintingSuccess(key, vorgang, draderioOutboundDocuments);
                            }
                            catch(Exception ex)
                            {
                                // An error thrown by the success report is wrapped in an
                                // AggregateException so that the failure report gets the same
                                // exception type as in the faulted branch.
                                await merchantOutboundService.AusliefernOnPrintingFailed(key, vorgang, new AggregateException(ex), draderioOutboundDocuments);
                            }
                        }
                        else
                        {
                            await merchantOutboundService.AusliefernOnPrintingFailed(key, vorgang, task.Exception, draderioOutboundDocuments);
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Liefert die Ausgabemodi für den übergebenen Fulfillment-Auftrag.
        /// </summary>
        /// <param name="oFulfillmentAuftrag">Fulfillment-Auftrag</param>
        /// <returns>Ausgabemodi</returns>
        private static FulfillmentAusgabeModus GetAusgabeModusForFulfillmentAuftrag(cylatroFulfillmentauftrag oFulfillmentAuftrag)
        {
            // Every bit starts cleared; each provider setting greater than 0 adds one flag. For
            // example, nMailFF = 1 and nDruckLieferschein = 2 with the rest 0 give 1 | 32 = 33,
            // meaning the order is mailed and the delivery note is printed.
            FulfillmentAusgabeModus modus = 0;

            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nMailFF > 0)
            {
                // The mail setting for the order maps to the enum member named
                // FulfillmentAusgabeModus, which is bit 1.
                modus |= FulfillmentAusgabeModus.FulfillmentAusgabeModus;
            }
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nDruckFF > 0)
            {
                modus |= FulfillmentAusgabeModus.FulfillmentAuftragDrucken;
            }
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nFaxFF > 0)
            {
                modus |= FulfillmentAusgabeModus.FulfillmentAuftragFaxen;
            }
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nMailLieferschein > 0)
            {
                modus |= FulfillmentAusgabeModus.LieferscheinSenden;
            }
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nDruckLieferschein > 0)
            {
                modus |= FulfillmentAusgabeModus.LieferscheinDrucken;
            }
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.nFaxLieferschein > 0)
            {
                modus |= FulfillmentAusgabeModus.LieferscheinFaxen;
            }
            // For the two Draderio flags the test is a configured form key instead of an on/off
            // setting.
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularDraderioLieferschein > 0)
            {
                modus |= FulfillmentAusgabeModus.LieferscheinDraderioSenden;
            }
            // The invoice flag also requires that the sales order does not use an external invoice
            // (ExterneRechnungTyp.Nein). Otherwise no Draderio invoice is requested, even when a
            // form key is set.
            if(oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularDraderioRechnung > 0 && oFulfillmentAuftrag.Auftrag.nIstExterneRechnung == cylatroAuftrag.ExterneRechnungTyp.Nein)
            {
                modus |= FulfillmentAusgabeModus.RechnungDraderioSenden;
            }
            return(modus);
        }

        /// <summary>
        /// Translates only the two Draderio bits into the outbound document set; every other bit is
        /// ignored. Example: modus 64 | 128 gives DeliveryNote | Invoice, while modus 33 gives 0.
        /// </summary>
        private static ExpectedOutboundDocuments GetDraderioExpectedDocumentsByAusgabemodus(FulfillmentAusgabeModus modus)
        {
            ExpectedOutboundDocuments draderioOutboundDocuments = 0;
            if(modus.HasFlag(FulfillmentAusgabeModus.LieferscheinDraderioSenden))
            {
                draderioOutboundDocuments |= ExpectedOutboundDocuments.DeliveryNote;
            }
            if(modus.HasFlag(FulfillmentAusgabeModus.RechnungDraderioSenden))
            {
                draderioOutboundDocuments |= ExpectedOutboundDocuments.Invoice;
            }

            return draderioOutboundDocuments;
        }

        /// <summary>
        /// Shows a modal multiline text dialog prefilled with initialUserEdit and returns whether
        /// it was confirmed, together with the text shown in the box.
        /// </summary>
        internal static MultilineUserEditResult GetMultilineUserEdit(string initialUserEdit = null)
        {
            var dialog = new TextBoxDialogBase
            {
                DialogHeaderText = @"Text eingeben",
                Multiline = true,
                TextboxText = initialUserEdit,
                ScrollBars = System.Windows.Forms.ScrollBars.Vertical
            };
            var minimumSize = dialog.MinimumSize;
            // The minimum width is used for both dimensions, so the dialog opens as a square.
            dialog.InitialSize = new System.Drawing.Size(minimumSize.Width, minimumSize.Width);
            // Clicking OK sets DialogResult, which closes the modal dialog and makes ShowDialog
            // return OK.
            dialog.OkClick += (_, _) => dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return new MultilineUserEditResult(true, dialog.TextboxText);
            }
            // On any other close the current text is still returned, but with the flag false;
            // callers check the flag and discard the text.
            return new MultilineUserEditResult(false, dialog.TextboxText);
        }

        /// <summary>
        /// Splits the flag set into four separate output-mode values, one each for the order, the
        /// delivery note, the Draderio delivery note and the Draderio invoice. Each non-empty one
        /// becomes its own AusgabeController run with its own form key, and the processes of all
        /// runs are returned together.
        /// </summary>
        public static ProzessBase[] Send(cylatroFulfillmentauftrag oFulfillmentAuftrag, FulfillmentAusgabeModus modus)
        {
            if(oFulfillmentAuftrag != null)
            {
                // A value of 0 means that no output is requested for the document kind; each is
                // checked before its run below.
                AusgabeModus oAusgabeModusFulfillment = 0;
                AusgabeModus oAusgabeModusLieferschein = 0;
                AusgabeModus oAusgabeModusRechnung = 0;
                AusgabeModus oAusgabeModusLieferscheinDraderio = 0;

                #region Modus setzen
                if((modus & FulfillmentAusgabeModus.FulfillmentAuftragDrucken) != 0)
                {
                    oAusgabeModusFulfillment |= AusgabeModus.Drucken;
                }

                if((modus & FulfillmentAusgabeModus.FulfillmentAuftragFaxen) != 0)
                {
                    oAusgabeModusFulfillment |= AusgabeModus.Fax;
                }

                // The enum bit named FulfillmentAusgabeModus stands for mailing the order itself.
                if((modus & FulfillmentAusgabeModus.FulfillmentAusgabeModus) != 0)
                {
                    oAusgabeModusFulfillment |= AusgabeModus.Email;
                }

                if((modus & FulfillmentAusgabeModus.LieferscheinDrucken) != 0)
                {
                    oAusgabeModusLieferschein |= AusgabeModus.Drucken;
                }

                if((modus & FulfillmentAusgabeModus.LieferscheinFaxen) != 0)
                {
                    oAusgabeModusLieferschein |= AusgabeModus.Fax;
                }

                if((modus & FulfillmentAusgabeModus.LieferscheinSenden) != 0)
                {
                    oAusgabeModusLieferschein |= AusgabeModus.Email;
                }

                // Both Draderio bits map to AusgabeModus.Draderio but into different variables,
                // because each document is produced with its own form.
                if((modus & FulfillmentAusgabeModus.LieferscheinDraderioSenden) != 0)
                {
                    oAusgabeModusLieferscheinDraderio |= AusgabeModus.Draderio;
                }

                if((modus & FulfillmentAusgabeModus.RechnungDraderioSenden) != 0)
                {
                    oAusgabeModusRechnung |= AusgabeModus.Draderio;
                }
                #endregion

                // Collects the processes from every run in the order of the regions below: order,
                // delivery note, Draderio delivery note, invoice.
                List<ProzessBase> prozesse = new List<ProzessBase>();

                #region Fulfillmentauftrag
                if(oAusgabeModusFulfillment != 0)
                {
                    var oAusgabeElement = new FulfillmentauftragAusgabeElement(oFulfillmentAuftrag);
                    // The order document uses the provider's kFormularFulfillmentAuftrag form.
                    AusgabeEinstellungen einstellungen = new AusgabeEinstellungen(oAusgabeElement, oAusgabeModusFulfillment, oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularFulfillmentAuftrag);
                    ProzessBase[] prozessfulfillmentauftrag = AusgabeController.Instance.Execute(oAusgabeElement, einstellungen);
                    prozesse.AddRange(prozessfulfillmentauftrag);
                }
                #endregion

                #region Lieferschein
                if(oAusgabeModusLieferschein != 0)
                {
                    var oLieferscheinAusgabeElement = new LieferscheinAusgabeElement(oFulfillmentAuftrag.Lieferschein);
                    AusgabeEinstellungen einstellungen = new AusgabeEinstellungen(oLieferscheinAusgabeElement, oAusgabeModusLieferschein, oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularLieferschein);

                    // Mailen is null when the delivery-note mode has no Email bit. When it is
                    // present, its recipient is set to the warehouse contact's e-mail address.
                    if(einstellungen.Mailen != null)
                    {
                        einstellungen.Mailen.Recipient = oFulfillmentAuftrag.Warenlager.cAnsprechpartnerEMail;
                    }

                    ProzessBase[] prozessLieferschein = AusgabeController.Instance.Execute(oLieferscheinAusgabeElement, einstellungen);
                    prozesse.AddRange(prozessLieferschein);
                }
                #endregion

                #region LieferscheinDraderio
                // The network delivery note is a separate run from the local one because it uses
                // its own form, kFormularDraderioLieferschein.
                if(oAusgabeModusLieferscheinDraderio != 0)
                {
                    var oLieferscheinAusgabeElement = new LieferscheinAusgabeElement(oFulfillmentAuftrag.Lieferschein);
                    // The same delivery note is rendered again here, only in Draderio mode and
                    // with the Draderio delivery-note form.
                    AusgabeEinstellungen einstellungen = new AusgabeEinstellungen(oLieferscheinAusgabeElement, oAusgabeModusLieferscheinDraderio, oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularDraderioLieferschein);


                    ProzessBase[] prozessLieferschein = AusgabeController.Instance.Execute(oLieferscheinAusgabeElement, einstellungen);
                    prozesse.AddRange(prozessLieferschein);
                }

                #endregion

                #region Rechnung
                if(oAusgabeModusRechnung != 0)
                {
                    // The invoice element is built from the sales order's last invoice together
                    // with the fulfillment order number stored on the delivery note.
                    var oLieferscheinAusgabeElement = new DraderioRechnungAusgabeElement(oFulfillmentAuftrag.Auftrag.LetzteRechnung, oFulfillmentAuftrag.Lieferschein.CylatroFulfillmentAuftragsNummer);
                    AusgabeEinstellungen einstellungen = new AusgabeEinstellungen(oLieferscheinAusgabeElement, oAusgabeModusRechnung, oFulfillmentAuftrag.Warenlager.FulfillmentDienstleister.kFormularDraderioRechnung);


                    ProzessBase[] prozessLieferschein = AusgabeController.Instance.Execute(oLieferscheinAusgabeElement, einstellungen);
                    prozesse.AddRange(prozessLieferschein);
                }
                #endregion

                // With no flag set, the result is an empty array, just as for a null order.
                return prozesse.ToArray();
            }
            return new ProzessBase[0];
        }

        #region Ereignisbehandlung

        /// <summary>
        /// Doppelklick auf Artikel öffnet diesen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void ArtikelOeffnen(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragPosViewModel>> actionRunEventArgs)
        {
            // Single throws unless exactly one position is selected, so this action needs a
            // single-row selection.
            int? artikelId =  actionRunEventArgs.Element.Single().Business.ArtikelId;

            // A missing or zero article id shows a warning and opens nothing.
            if(artikelId == null || artikelId == 0)
            {
                DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage("Artikel nicht gefunden.", null,
                    MessageBoxButton.Ok, MessageBoxIcon.Warning);
                return;
            }

            ArtikelDetailsController.Edit(artikelId.Value);
        }

        /// <summary>
        /// führt die Löschung der markierten Fulfillment-Aufträge durch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void Loeschen(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // Each selected row is handled on its own; a refusal or a No answer for one row does
            // not stop the others.
            foreach(AmazonFulfillmentAuftragBase fulfillmentauftragbase in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                // The full order is loaded by id so that CanDelete, Delete and cLieferscheinnummer
                // work on stored data.
                var fulfillmentauftrag = new cylatroFulfillmentauftrag(fulfillmentauftragbase.FulfillmentAuftragId);
                // The `is > 0` pattern is false for a null warehouse id. Such rows fall through to
                // the status check in the else branch.
                if(fulfillmentauftragbase.WarenlagerId is > 0 && new cylatroWarenlagerfulfillmentdienstleister(fulfillmentauftragbase.WarenlagerId.Value).kFulfillmentDienstleister == 0)
                {
                    if(CanDeleteFulfillmentAuftrag(fulfillmentauftrag))
                    {
                        if(DeleteFulfillmentAuftrag(fulfillmentauftrag))
                        {
                            // After a successful delete with a linked delivery note, the
                            // goods-receipt dialog opens for that note. The note is then deleted
                            // by key, whatever the dialog returned.
                            if(fulfillmentauftragbase.LieferscheinId != null && fulfillmentauftragbase.LieferscheinId > 0)
                            {
                                // Wareneingang ausfuehren:
                                using var formular = new Wareneingang();
                                formular.Lieferscheine = new List<int> { fulfillmentauftragbase.LieferscheinId.Value };
                                formular.ShowDialog();
                                cylatroLieferschein mylieferschein = new cylatroLieferschein();
                                mylieferschein.kLieferschein = fulfillmentauftragbase.LieferscheinId.Value;
                                mylieferschein.Delete();
                            }
                        }
                    }
                }
                else if(fulfillmentauftragbase.Status == 1 || fulfillmentauftragbase.Status == 40)  //Status offen/teilversendet
                {
                    if(CanDeleteFulfillmentAuftrag(fulfillmentauftrag))
                    {
                        DeleteFulfillmentAuftrag(fulfillmentauftrag);
                    }
                }
            }

            // The grid is reloaded once after all rows are processed, including when every row was
            // skipped.
            _refreshAuftraege();
        }

        /// <summary>
        /// Prüft on der Fulfillment-Auftrag gelöscht werden kann
        /// </summary>
        /// <param name="fulfillmentauftrag"></param>
        /// <returns></returns>
        private bool CanDeleteFulfillmentAuftrag(cylatroFulfillmentauftrag fulfillmentauftrag)
        {
            // The order's own CanDelete decides; when it refuses, the user gets a warning and the
            // method returns false.
            if(fulfillmentauftrag.CanDelete())
            {
                return true;
            }
            DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage("Achtung, der CYLATRO-Fulfillment Network Auftrag kann nicht gelöscht werden", null,
                MessageBoxButton.Ok, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Löschen des Fulfillmentauftrags
        /// </summary>
        /// <param name="fulfillmentauftrag"></param>
        /// <returns></returns>
        private bool DeleteFulfillmentAuftrag(cylatroFulfillmentauftrag fulfillmentauftrag)
        {
            // The confirmation names the delivery note that will be deleted as well; answering No
            // returns false without touching the order.
            if(DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                   "Achtung, der Lieferschein '" + fulfillmentauftrag.cLieferscheinnummer +
                   "' zum aktuellen Fulfillment-Auftrag wird ebenfalls gelöscht.\r\nSind Sie sicher, dass der aktuelle Fulfillment-Auftrag gelöscht werden soll?", null,
                   MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Delete reports failure through the return value and an optional message instead
                // of throwing.
                bool deleted = fulfillmentauftrag.Delete(out string errorMessage);

                if(!deleted)
                {
                    // A failure without a message returns false without telling the user.
                    if(errorMessage != null)
                    {
                        DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(errorMessage, null,
                            MessageBoxButton.Ok, MessageBoxIcon.Warning);
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// sendet die ausgewählten Fulfillment-Aufträge erneut an Amazon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void AnAmazonSenden(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // All selected orders are loaded in one lookup by their ids and passed to SendWithGui
            // as a single list.
            IList<cylatroFulfillmentauftrag> fulfillmentauftraege = cylatroFulfillmentauftragList.FindByFulfillmentAuftrag(actionRunEventArgs.Element.Select(vm => vm.Business.FulfillmentAuftragId));
            FulfillmentSendenService.Default.SendWithGui(fulfillmentauftraege);

            _refreshAuftraege();
        }

        /// <summary>
        /// ändert den Status der markierten Fulfillment-Aufträge auf "Offen".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void StatusAendernOffen(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // The status codes passed here are 1, 30 and 50; StatusAendern gives 30 and 50 extra
            // handling.
            StatusAendern(actionRunEventArgs, 1);
        }

        /// <summary>
        /// ändert den Status der markierten Fulfillment-Aufträge auf "In Bearbeitung".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void StatusAendernInBearbeitung(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            StatusAendern(actionRunEventArgs, 30);
        }

        /// <summary>
        /// ändert den Status der markierten Fulfillment-Aufträge auf "Versendet".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void StatusAendernAbgeschlossen(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            StatusAendern(actionRunEventArgs, 50);
        }

        /// <summary>
        /// versendet die gewählten Fulfillment-Aufträge als Email
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void AlsEmailVersenden(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // Only the order itself is mailed; the delivery note has its own handler with
            // LieferscheinSenden.
            Send(actionRunEventArgs, FulfillmentAusgabeModus.FulfillmentAusgabeModus);
        }

        /// <summary>
        /// versendet die gewählten Fulfillment-Aufträge als Fax
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void AlsFaxVersenden(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            Send(actionRunEventArgs, FulfillmentAusgabeModus.FulfillmentAuftragFaxen);
        }

        /// <summary>
        /// druckt die gewählten Fulfillment-Aufträge
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void Drucken(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            Send(actionRunEventArgs, FulfillmentAusgabeModus.FulfillmentAuftragDrucken);
        }

        /// <summary>
        /// speichert die Fulfillment-Aufträge unter einem Pfad ab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void Speichern(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // Saving and exporting work on all selected orders in one run, unlike the per-order
            // Send handlers.
            SaveOrExport(actionRunEventArgs, AusgabeModus.Speichern);
        }

        /// <summary>
        /// exportiert die Fulfillment-Aufträge als Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void Exportieren(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            SaveOrExport(actionRunEventArgs, AusgabeModus.Export);
        }

        /// <summary>
        /// versendet die Lieferscheine der gewählten Fulfillment-Aufträge als Email
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void LieferscheinAlsEmailAnFullfillmentDienstleister(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            // Passes only the LieferscheinSenden bit, so the static Send mails just the delivery
            // note, to the warehouse contact address.
            Send(actionRunEventArgs, FulfillmentAusgabeModus.LieferscheinSenden);
        }

        /// <summary>
        /// druckt die Lieferscheine der gewählten Fulfillment-Aufträge
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="actionRunEventArgs"></param>
        internal void LieferscheinDrucken(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs)
        {
            Send(actionRunEventArgs, FulfillmentAusgabeModus.LieferscheinDrucken);
        }

        internal void GeschenktextBearbeiten(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragPosViewModel>> actionRunEventArgs)
        {
            // Only the first selected position is edited; any further selected rows are ignored.
            var element = actionRunEventArgs.Element.First().Business;
            var result = GetMultilineUserEdit(element.ArtikelGeschenkText);
            if(!result.DialogClosedWithOk)
            {
                return;
            }
            // The edited text is written to the position's business object, and the position grid
            // is then reloaded.
            element.ArtikelGeschenkText = result.UserEdit;
            _refreshPositionen();
        }

        internal void HinweisBearbeiten(object sender, ActionRunEventArgs<IList<AmazonMultiChannelAuftragPosViewModel>> actionRunEventArgs)
        {
            var element = actionRunEventArgs.Element.First().Business;
            var result = GetMultilineUserEdit(element.ArtikelHinweis);
            if(!result.DialogClosedWithOk)
            {
                return;
            }
            // Same flow as the gift text, applied to the position's note.
            element.ArtikelHinweis = result.UserEdit;
            _refreshPositionen();
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// setzt den Status der markierten Fulfillment-Aufträge auf den übergebenen Status.
        /// </summary>
        /// <param name="actionRunEventArgs"></param>
        /// <param name="status"></param>
        private void StatusAendern(ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs, int status)
        {
            // Each selected row is written on its own; answering No to the shipping question below
            // does not stop the status change.
            foreach(AmazonFulfillmentAuftragBase fulfillmentauftragbase in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                // The object is not loaded from the database; it carries only the key and the new
                // status (plus dInBearbeitung for 30) when update() writes it.
                var fulfillmentauftrag = new cylatroFulfillmentauftrag
                    {kFulfillmentAuftrag = fulfillmentauftragbase.FulfillmentAuftragId, Status = status};
                // Status 30 stamps the current local time into dInBearbeitung.
                if(status == 30)
                {
                    fulfillmentauftrag.dInBearbeitung = DateTime.Now;
                }
                else if(status == 50
                    && fulfillmentauftragbase.LieferscheinId != null
                    && fulfillmentauftragbase.LieferscheinId > 0)
                {
                    cylatroLieferschein lieferschein = new cylatroLieferschein(fulfillmentauftragbase.LieferscheinId.Value);
                    if(!lieferschein.Versendet)
                    {
                        if(DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                               $"Zum Fulfillment-Auftrag {lieferschein.cLieferscheinNr} wurde ein offener Lieferschein ermittelt. Soll der Versand für diesen jetzt gesetzt werden?",
                               null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            var handler = new Classes.Versand.VersanddatenImport.Handler.VersandabschlussService();
                            // SetzeVersandFulfillment completes shipping for this delivery note
                            // before the order's status is written below.
                            handler.SetzeVersandFulfillment(lieferschein);
                        }
                    }
                }

                // The status is written whether or not the user confirmed the shipping question.
                fulfillmentauftrag.update();
            }

            // Both grids are reloaded because status 50 can change delivery-note data shown in the
            // positions.
            _refreshAuftraege();
            _refreshPositionen();
        }

        /// <summary>
        /// löst den angegebenen Ausgabemodus der FilfillmentAuftraegen aus.
        /// </summary>
        /// <param name="actionRunEventArgs"></param>
        /// <param name="fulfillmentAusgabeModus"></param>
        private void Send(ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs, FulfillmentAusgabeModus fulfillmentAusgabeModus)
        {
            // Each selected order is loaded by id and passed to the static Send with the one
            // requested flag, ignoring the warehouse's configured flags.
            foreach(AmazonFulfillmentAuftragBase fulfillmentauftragbase in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                var fulfillmentauftrag = new cylatroFulfillmentauftrag(fulfillmentauftragbase.FulfillmentAuftragId);
                //Fulfillmentauftraege nur versenden wenns nen richtigen Dienstleister gibt
                if(fulfillmentauftrag.Warenlager.FulfillmentDienstleister != null)
                {
                    // The processes returned by Send are not waited on here.
                    Send(fulfillmentauftrag, fulfillmentAusgabeModus);
                }
            }
        }

        /// <summary>
        /// speichert oder exportiert die markierten Fulfillment-Aufträge.
        /// </summary>
        /// <param name="actionRunEventArgs"></param>
        /// <param name="ausgabeModus"></param>
        private void SaveOrExport(ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>> actionRunEventArgs, AusgabeModus ausgabeModus)
        {
            // Only Speichern and Export are handled; any other mode does nothing.
            if(ausgabeModus == AusgabeModus.Speichern || ausgabeModus == AusgabeModus.Export)
            {
                // All selected orders are combined into one output element, so a single Execute
                // call covers the whole selection.
                var ausgabeElement = new FulfillmentauftragAusgabeElement(actionRunEventArgs.Element.Select(vm => new cylatroFulfillmentauftrag(vm.Business.FulfillmentAuftragId)).ToList());
                // No template set and no form are passed; the output run works with only the
                // element and the mode.
                AusgabeController.Instance.Execute(ausgabeElement, new AusgabeEinstellungen(ausgabeElement, ausgabeModus, (IVorlagenset)null, null));
            }
        }

        #endregion

        /// <summary>
        /// Return value of GetMultilineUserEdit. UserEdit holds the text from the box even when
        /// DialogClosedWithOk is false.
        /// </summary>
        internal struct MultilineUserEditResult
        {
            internal bool DialogClosedWithOk;
            internal string UserEdit;

            public MultilineUserEditResult(bool dialogClosedWithOk, string userEdit)
            {
                DialogClosedWithOk = dialogClosedWithOk;
                UserEdit = userEdit;
            }
        }

        /// <summary>
        /// Each member is its own power of two, so any mix can be combined: for example,
        /// LieferscheinDrucken | RechnungDraderioSenden = 32 | 128 = 160.
        /// GetAusgabeModusForFulfillmentAuftrag builds such sets, and Send splits them up again.
        /// </summary>
        [Flags]
        public enum FulfillmentAusgabeModus
        {
            /// <summary>
            /// This bit means mailing the fulfillment order, as Send maps it to AusgabeModus.Email.
            /// </summary>
            FulfillmentAusgabeModus = 1,
            FulfillmentAuftragFaxen = 2,
            FulfillmentAuftragDrucken = 4,
            LieferscheinSenden = 8,
            LieferscheinFaxen = 16,
            LieferscheinDrucken = 32,
            LieferscheinDraderioSenden = 64,
            RechnungDraderioSenden = 128
        }
    }
}
