/*
 * Deletes a batch of invoices after a rights check and a confirmation dialog that also collects a
 * reason. Loeschen gates the run, and LoeschenOhneAuftraege loops over the ids. It keeps a success
 * count, a list of caught exceptions and one StringBuilder of failure lines. RechnungLöschen asks
 * the invoice service whether each invoice may be deleted before deleting it, and AddResultMessage
 * turns each non-None RechnungDeleteTyp into a line of that builder. A failure never stops the
 * loop; all failures are reported together once every id is processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using RechnungDeleteTyp = CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung.RechnungDeleteTyp;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    public class RechnungLoeschenService : ServiceBase
    {
        private readonly RechnungskorrekturActionService _rechnungskorrekturService;

        public RechnungLoeschenService(ILoggingFacade logger, IDialogMessageFacade dialogMessage, RechnungskorrekturActionService rechnungskorrekturService)
            : base(logger, dialogMessage)
        {
            _rechnungskorrekturService = rechnungskorrekturService;
        }

        /// <summary>
        /// Returns false when the user lacks the Verkauf_Delete right or does not answer the
        /// confirmation with Yes; otherwise it returns the batch result. The rights check comes
        /// first, so a user without the right never sees the confirmation form.
        /// </summary>
        public bool Loeschen(IReadOnlyList<int> rechnungsIds)
        {
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Verkauf_Delete))
            {
                DialogMessage.ShowRightsError(BenutzerRecht.Verkauf_Delete);

                return false;
            }

            using (var loeschenForm = new VerkaufVorgangLoeschenForm(LöschenVorgang.Rechnung))
            {
                // Only DialogResult.Yes continues; No, Cancel or closing the form returns false
                // with nothing deleted.
                if (loeschenForm.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }

                // Grund is read while the form is still inside the using block, before it is
                // disposed.
                return LoeschenOhneAuftraege(rechnungsIds, loeschenForm.Grund);
            }
        }

        /// <summary>
        /// Returns true whenever it is reached, even if some or all deletions failed; the outcome
        /// is only shown to the user. With an empty list nothing is shown, since 0 deleted is not
        /// less than 0 ids.
        /// </summary>
        private bool LoeschenOhneAuftraege(IReadOnlyList<int> rechnungsIds, string grund)
        {
            // The builder starts with the heading text, and each failed invoice adds one line
            // below it.
            var errorBuilder = new StringBuilder(VerkaufsverwaltungResources.RechnungLoeschenService_LoeschenOhneAuftraege_Folgende_Rechnungen_können_nicht_gelöscht_werden_);

            var deletedOrders = 0;
            var exceptions = new List<Exception>();

            foreach (var rechnungsId in rechnungsIds)
            {
                // Each id is loaded as its own invoice object so the failure line can show its
                // invoice number.
                var rechnung = new cylatroRechnung(rechnungsId);

                if (RechnungLöschen(rechnung, grund, errorBuilder, out var exception))
                {
                    deletedOrders++;
                }

                // A thrown failure both adds an Error line to the builder and is collected here,
                // so it shows up in both reports.
                if (exception != null)
                {
                    exceptions.Add(exception);
                }
            }

            // All caught exceptions go into one AggregateException so the user sees a single error
            // window instead of one per invoice.
            if (exceptions.Any())
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowMultipleErrors(new AggregateException(exceptions));
            }

            // Example: 3 ids where one is deleted, one is refused by CanDeleteRechnung and one
            // throws. deletedOrders is 1, which is less than 3, so the text lists two lines. The
            // error window shown before it holds the one exception.
            if (deletedOrders < rechnungsIds.Count)
            {
                DialogMessage.Show(errorBuilder.ToString());
            }

            return true;
        }

        /// <summary>
        /// Returns true only when both the pre-check and the delete report RechnungDeleteTyp.None.
        /// A refused check returns false before anything is notified or deleted. The out exception
        /// is set only in the catch block, so the caller can tell a thrown error from a refused
        /// one.
        /// </summary>
        private bool RechnungLöschen(cylatroRechnung rechnung, string grund, StringBuilder errorBuilder, out Exception exception)
        {
            exception = null;

            try
            {
                var service = this.GetDependencyResolver().GetInstance<IRechnungService>();
                var rechnungKey = new RechnungKey(rechnung.kRechnung);

                // The check runs before the notification, so receivers are only told about
                // deletions that passed it.
                var canDeleteResult = service.CanDeleteRechnung(rechnungKey);

                if (canDeleteResult != RechnungDeleteTyp.None)
                {
                    AddResultMessage(canDeleteResult, rechnung, errorBuilder);

                    return false;
                }

                // Receivers are notified of DeleteRechnungBegin before the delete call, so they
                // are notified even if DeleteRechnung then reports a failure type.
                cyteVo.cyteVo.NotifyReceiver(rechnung, (int)DispatchEvents.DeleteRechnungBegin);

                // The log message is built from the invoice and the reason the user typed in the
                // confirmation form.
                var deleteResult = service.DeleteRechnung(rechnungKey, rechnung.GetDeleteLogMessage(grund));

                if (deleteResult != RechnungDeleteTyp.None)
                {
                    AddResultMessage(deleteResult, rechnung, errorBuilder);

                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                // Any exception, whether from resolving the service, building the key or the
                // service calls, is reported as Error for this invoice.
                AddResultMessage(RechnungDeleteTyp.Error, rechnung, errorBuilder);

                exception = exc;

                return false;
            }
        }

        private void AddResultMessage(RechnungDeleteTyp rechnungDeleteTyp, cylatroRechnung rechnung, StringBuilder errorBuilder)
        {
            // None means success and adds nothing, so both results can be passed in without
            // filtering.
            if (rechnungDeleteTyp == RechnungDeleteTyp.None)
            {
                return;
            }

            // The line break comes first so each message starts on its own line below the heading.
            errorBuilder.Append(Environment.NewLine);

            switch (rechnungDeleteTyp)
            {
                case RechnungDeleteTyp.IsNoDraft:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Rechnung_ist_kein_Rechnungsentwurf_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.ExternalInvoiceExists:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Externe_Rechnung_existiert_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.OrderPreventsChange:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Auftrag_darf_nicht_verändert_werden_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.ZahlungExists:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_existiert_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.ZahlungToRechnungskorrekturExists:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_zu_Rechnungskorrektur_existiert_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.Error:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_, rechnung.cRechnungsNr);
                    break;
                case RechnungDeleteTyp.NoRight:
                    errorBuilder.AppendFormat(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Rechnung__0____Sie_haben_nicht_das_Recht__Rechnungen_zu_löschen_, rechnung.cRechnungsNr);
                    break;
                // This message has no placeholder, so no invoice number is added for this case.
                case RechnungDeleteTyp.InvoiceCorrectionExists:
                    errorBuilder.Append(VerkaufsverwaltungResources.RechnungLoeschenService_AddResultMessage_Die_Rechnung_kann_nicht_gelöscht_werden__da_sie_eine_andere_Rechnung_korrigiert_);
                    break;
            }
        }
    }
}
