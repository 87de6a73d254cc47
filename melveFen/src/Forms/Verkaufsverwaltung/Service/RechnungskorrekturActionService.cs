/*
 * Carries out the user actions on invoice corrections, each addressed by a GutschriftKey or its
 * integer id. These are opening, finalizing, cancelling, deleting, refunding as a payment or as a
 * voucher, goods receipt, setting payments and invalidating vouchers. The class keeps no state of
 * its own: each method resolves the service or dialog it needs from the dependency resolver at
 * call time. Results are reported through the DialogMessage facade or the message window service.
 * The boolean results tell the caller whether the action went ahead or was stopped early by a
 * check, an empty list or a declined dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Extensions;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Distribution;
using CYLATRO.Database;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using RechnungskorrekturDeleteTyp = CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnungskorrektur.RechnungskorrekturDeleteTyp;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    public class RechnungskorrekturActionService : ServiceBase
    {
        #region Constructors

        public RechnungskorrekturActionService(
            ILoggingFacade logger,
            IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Wraps the integer id in a GutschriftKey and calls the key overload, so both entry points
        /// open the same dialog.
        /// </summary>
        public bool Oeffnen(int rechnungskorrekturId, SourceWindow sourceWindow = SourceWindow.Verkauf)
        {
            return Oeffnen(new GutschriftKey(rechnungskorrekturId));
        }

        public bool Oeffnen(GutschriftKey gutschriftKey)
        {
            var rechnungskorrekturDialogService = this.GetDependencyResolver().GetInstance<IRechnungskorrekturDialogService>();

            // Returns true once the dialog service was asked to load the correction; the return
            // does not depend on what the dialog does.
            rechnungskorrekturDialogService.LoadKorrektur(gutschriftKey);

            return true;
        }

        /// <summary>
        /// All keys are finalized in one service call. On error the result message is shown as an
        /// error and false is returned; otherwise the same message is shown as a plain notice and
        /// true is returned.
        /// </summary>
        public bool Festschreiben(IList<GutschriftKey> gutschriftKeys)
        {
            var rechnungskorrekturService = this.GetDependencyResolver().GetInstance<IRechnungskorrekturService>();

            var response = rechnungskorrekturService.RechnungskorrekturenFestschreiben(gutschriftKeys);

            if (response.HasError)
            {
                DialogMessage.ShowError(response.GetResultMessage());
                return false;
            }

            DialogMessage.Show(response.GetResultMessage());

            return true;
        }

        /// <summary>
        /// Cancellation is left entirely to the storno dialog service, and its result is passed
        /// back unchanged.
        /// </summary>
        public bool Stornieren(IList<GutschriftKey> gutschriftKeys)
        {
            var dialogService = this.GetDependencyResolver().GetInstance<IStornoDialogService>();

            return dialogService.RechnungskorrekturStornieren(gutschriftKeys);
        }

        /// <summary>
        /// Returns false for an empty list, before any dialog, and false when the confirmation is
        /// not answered with Yes. Once confirmed it returns true regardless of how many corrections
        /// were deleted.
        /// </summary>
        public bool Loeschen(IEnumerable<int> rechnungskorrekturIds)
        {
            // The ids are materialized once, so Any, the loop and Count all see the same items
            // even if the input is a lazy sequence.
            var rechnungskorrekturList = rechnungskorrekturIds.ToList();

            if (!rechnungskorrekturList.Any())
            {
                return false;
            }

            using (var deleteForm = new VerkaufVorgangLoeschenForm(LöschenVorgang.Rechnungskorrektur))
            {
                if (deleteForm.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }

                var errorBuilder = new StringBuilder(VerkaufsverwaltungResources.RechnungskorrekturActionService_Loeschen_Folgende_Rechnungskorrekturen_können_nicht_gelöscht_werden_);
                var exceptions = new List<Exception>();

                // The service is resolved once and reused for every correction in the loop.
                var service = this.GetDependencyResolver().GetInstance<IRechnungskorrekturService>();

                var deletedOrders = 0;

                foreach (var item in rechnungskorrekturList)
                {
                    // Loading the correction gives both the key for the delete call and the number
                    // shown in failure lines.
                    var gutschrift = new cylatroGutschrift(item);

                    try
                    {
                        // AddResultMessage both records a failure line and tells whether the
                        // delete succeeded. It returns true only for None, which is what
                        // increments the counter.
                        if (AddResultMessage(
                            service.DeleteRechnungskorrektur(
                                new GutschriftKey(gutschrift.kGutschrift),
                                gutschrift.GetDeleteLogMessage(deleteForm.Grund),
                                true,
                                true),
                            gutschrift,
                            errorBuilder))
                        {
                            deletedOrders++;
                        }
                    }
                    catch (Exception exc)
                    {
                        // A thrown exception is listed as Error in the text and also kept for the
                        // error window, so it appears in both reports.
                        AddResultMessage(RechnungskorrekturDeleteTyp.Error, gutschrift, errorBuilder);
                        exceptions.Add(exc);
                    }
                }

                if (exceptions.Any())
                {
                    this.GetDependencyResolver()
                        .GetInstance<IMessageWindowService>()
                        .ShowMultipleErrors(new AggregateException(exceptions));
                }

                // Example: 4 ids, with 3 deleted and 1 reported as ZahlungExists. 3 is less than
                // 4, so the heading and one failure line are shown.
                if (deletedOrders < rechnungskorrekturList.Count)
                {
                    DialogMessage.Show(errorBuilder.ToString());
                }

                return true;
            }
        }

        /// <summary>
        /// Returns true only for None, leaving the builder unchanged. Every other type returns
        /// false after at least a line break is appended.
        /// </summary>
        private bool AddResultMessage(
            RechnungskorrekturDeleteTyp rechnungskorrekturDeleteTyp,
            cylatroGutschrift gutschrift,
            StringBuilder errorBuilder)
        {
            if (rechnungskorrekturDeleteTyp == RechnungskorrekturDeleteTyp.None)
            {
                return true;
            }

            errorBuilder.Append(Environment.NewLine);

            switch (rechnungskorrekturDeleteTyp)
            {
                case RechnungskorrekturDeleteTyp.IsNoDraft:
                    errorBuilder.AppendFormat(
                        VerkaufsverwaltungResources
                            .RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnungskorrektur_ist_kein_Rechnungskorrekturentwurf_,
                        gutschrift.cGutschriftNr);
                    return false;
                case RechnungskorrekturDeleteTyp.Error:
                    errorBuilder.AppendFormat(
                        VerkaufsverwaltungResources
                            .RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_,
                        gutschrift.cGutschriftNr);
                    return false;
                case RechnungskorrekturDeleteTyp.ExternalInvoiceExists:
                    // These two cases use AppendLine on a formatted string, so their message ends
                    // with an extra line break, unlike the AppendFormat cases above.
                    errorBuilder.AppendLine(string.Format(
                        VerkaufsverwaltungResources
                            .RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnung_wurde_extern_erstellt_,
                        gutschrift.cGutschriftNr));
                    return false;
                case RechnungskorrekturDeleteTyp.ZahlungExists:
                    errorBuilder.AppendLine(string.Format(
                        VerkaufsverwaltungResources
                            .RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Zahlung_existiert_,
                        gutschrift.cGutschriftNr));
                    return false;
                // Types without a case of their own count as not deleted but add no text beyond
                // the line break.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns false without any dialog when the license check fails. Otherwise it starts a
        /// refund for the correction with the current database connection and the logged-in user.
        /// It returns false if that throws.
        /// </summary>
        public bool AusgangszahlungErzeugen(int rechnungskorrekturId)
        {
            if (!HasValidLicenseForZahlungsmodul())
            {
                return false;
            }

            try
            {
                new RefundInteractiveService(DbConnectionManager.Current.GetDatabaseConnection(), new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer))
                    .Refund(new GutschriftKey(rechnungskorrekturId));
            }
            catch (NoRefundsPossibleException)
            {
                DialogMessage.Show("Die Rechnungskorrektur wurde bereits vollständig erstattet.");
                return false;
            }
            catch (Exception exc)
            {
                DialogMessage.Show(exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a voucher order that refunds the correction, after a chain of checks that each
        /// return false. The correction must exist and point to an invoice, the user must confirm,
        /// and the voucher setup must validate. A voucher article must also be configured, and it
        /// must be a value voucher without a fixed amount. Once the order is created the method
        /// returns true even when the result reports an error, which is then shown.
        /// </summary>
        public bool AusgangszahlungErzeugenGutschein(int rechnungskorrekturId)
        {
            // FirstOrDefault yields null when no correction has this id, which is handled just
            // below.
            var rechnungskorrektur = cylatroGutschriftList.FindByGutschrift(rechnungskorrekturId).FirstOrDefault();
            if (rechnungskorrektur == null)
            {
                DialogMessage.Show(string.Format(VerkaufsverwaltungResources.RechnungskorrekturActionService_AusgangszahlungErzeugenGutschein_Es_existiert_keine_Rechnungskorrektur___0_,
                    rechnungskorrekturId));
                return false;
            }

            // A missing or non-positive kRechnung stops here, so only corrections linked to an
            // invoice get vouchers.
            if (rechnungskorrektur.kRechnung is null or <= 0)
            {
                DialogMessage.Show("Gutscheine können nur bei Rechnungskorrekturen ausgestellt werden.");
                return false;
            }

            var messageService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            var dialogCancelCommand = new DialogCommandViewModel(
                VerkaufsverwaltungResources.Auszahlung_Gutschein_Sicherheitsabfrage_Button_ErstellenVersenden,
                null,
                diagnosticsTracking: false,
                hitSelectsActiveControl: true);
            var dialogCommands = new List<IDialogCommandViewModel>
            {
                dialogCancelCommand,
                DialogCommandViewModel.CancelCommand()
            };

            // ShowCustomMessage returns the chosen command. Anything but the create command
            // object, including the cancel command, ends the action.
            if (messageService.ShowCustomMessage(VerkaufsverwaltungResources.Auszahlung_Gutschein_Sicherheitsabfrage,
                VerkaufsverwaltungResources.Auszahlung_Gutschein_Sicherheitsabfrage_Titel,
                dialogCommands,
                MessageBoxIcon.Question) != dialogCancelCommand)
            {
                return false;
            }

            var voucherEinrichtungMessageService = this.GetDependencyResolver().GetInstance<IVoucherEinrichtungMessageService>();
            if (!voucherEinrichtungMessageService.ValidateEinrichtung(AufrufeTyp.CreateAusgangszahlung))
            {
                return false;
            }

            var vcService = this.GetDependencyResolver().GetInstance<IVoucherCloudService>();
            // With no voucher article key the user is offered the voucher channel settings;
            // declining returns false.
            if (vcService.GetArtikelGutscheinKey().IsNullOrNew())
            {
                var verkaufskanaeleVerwaltungsDialog = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufskanaele.Contracts.IVerwaltungDialogService>();
                var openSettingsCommand = new DialogCommandViewModel(
                    VerkaufsverwaltungResources.Auszahlung_Gutschein_KeinVariablerGutschein_Button_Einstellungen,
                    null,
                    diagnosticsTracking: false,
                    hitSelectsActiveControl: true);
                var openSettingsCancelCommand = new List<IDialogCommandViewModel>
                {
                    openSettingsCommand,
                    DialogCommandViewModel.CancelCommand()
                };

                if (messageService.ShowCustomMessage(VerkaufsverwaltungResources.Auszahlung_Gutschein_KeinVariablerGutschein,
                        VerkaufsverwaltungResources.Auszahlung_Gutschein_KeinVariablerGutschein_Titel,
                        openSettingsCancelCommand,
                        MessageBoxIcon.Information) == openSettingsCommand)
                {
                    verkaufskanaeleVerwaltungsDialog.ShowDialog(DistributionType.Voucher);

                    // Settings are reloaded after the dialog closes so the check below sees
                    // changes made there. If there are still no client settings or no article key,
                    // the action stops.
                    vcService.ReloadSettings();

                    if (!vcService.HasClientSettings() || vcService.GetArtikelGutscheinKey().IsNullOrNew())
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            var artikelGutschein = vcService.GetGutscheinartikelDaten();
            // All three conditions must hold; otherwise an information message names the article
            // by description and article number and the action stops.
            if (!artikelGutschein.IstGutschein || artikelGutschein.GutscheinTyp != MehrzweckGutscheinTyp.WertGutschein || artikelGutschein.HatFestenBetrag)
            {
                messageService.ShowCustomMessage(string.Format(VerkaufsverwaltungResources.Auszahlung_Gutschein_UngueltigerGutschein, artikelGutschein.Bezeichnung, artikelGutschein.Artikelnummer),
                    VerkaufsverwaltungResources.Auszahlung_Gutschein_UngueltigerGutschein_Titel,
                    [ DialogCommandViewModel.CloseCommand() ],
                    MessageBoxIcon.Information);
                return false;
            }

            // The order is created from the kGutschrift of the correction loaded above.
            IGutscheinAuftragResult gutscheinAuftragResult = this.GetDependencyResolver().GetInstance<IGutscheinAuftragService>().CreateAuftrag(new GutschriftKey(rechnungskorrektur.kGutschrift));

            if (gutscheinAuftragResult.HasError)
            {
                DialogMessage.ShowError(gutscheinAuftragResult.GetResultTitel(), gutscheinAuftragResult.GetResultMessage());
            }
            else
            {
                DialogMessage.Show(gutscheinAuftragResult.GetResultMessage());
            }

            return true;
        }

        public bool Wareneingang(int rechnungskorrekturId)
        {
            // ShowDialog blocks until the goods receipt form closes; the method returns true
            // whatever happens in it.
            new Wareneingang { kGutschrift = rechnungskorrekturId }.ShowDialog();

            return true;
        }

        /// <summary>
        /// Returns false for an empty list; otherwise it passes all ids as keys to the payment
        /// dialog in one call and returns true.
        /// </summary>
        public bool ZahlungSetzen(IEnumerable<int> rechnungskorrekturIds)
        {
            LogDebug("ZahlungSetzen");

            var rechnungskorrekturIdList = rechnungskorrekturIds.ToList();

            if (!rechnungskorrekturIdList.Any())
            {
                return false;
            }

            var zahlungDialogService = this.GetDependencyResolver().GetInstance<IZahlungDialogService>();

            zahlungDialogService.Load(rechnungskorrekturIdList.Select(item => new GutschriftKey(item)));

            return true;
        }

        #endregion Methods

        /// <summary>
        /// Asks the license service about the payment-matching SDK for the GUI and returns only its
        /// IsValid flag.
        /// </summary>
        private bool HasValidLicenseForZahlungsmodul()
        {
            return this.GetDependencyResolver().GetInstance<ILicenseService>()
                .Request<ZahlungsabgleichSdkResponse>(new ZahlungsabgleichSdkRequest().ForGUI())
                .IsValid;
        }

        /// <summary>
        /// A null or new key returns without opening anything; otherwise the voucher invalidation
        /// dialog is opened for that correction.
        /// </summary>
        public void GutscheineEntwerten(GutschriftKey gutschriftKey)
        {
            if (gutschriftKey.IsNullOrNew())
            {
                return;
            }

            this.GetDependencyResolver().GetInstance<IGutscheinEntwertenDialogService>().GutscheinEntwerten(gutschriftKey, true);
        }
    }
}
