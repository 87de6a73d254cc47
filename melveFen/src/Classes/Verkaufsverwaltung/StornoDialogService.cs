using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// Cancels the sales window's orders through <c>Verkauf.spAuftragStorno</c>, as the POS sync calls it, as the logged-in
    /// user and not forced (the procedure's own checks stand, as when a cancellation is taken back). An Amazon order takes
    /// the Amazon cancellation reason, asked once by the first commit's <see cref="AmazonStornogrundForm" /> (taken over
    /// for the further Amazon orders where the user says so; cancelling the dialog keeps that order). The orders the procedure
    /// refuses are named together; with <see cref="AuftragStornoEinstellungen.StornoMitAusgangszahlung" /> each cancelled
    /// order's payments are refunded through the payment matching's refund dialog.
    /// </summary>
    public class StornoDialogService : IStornoDialogService
    {
        public void AuftragStornieren(IEnumerable<VerkaufAuftragKey> auftraege, AuftragStornoEinstellungen einstellungen)
        {
            var lAuftraege = cylatroAuftragList.FindByBestellung(auftraege.Select(auftrag => auftrag.kAuftrag)).ToList();
            int nAmazon = lAuftraege.Count(IstAmazonAuftrag);
            int? amazonGrund = null;
            var fehler = new List<string>();
            var storniert = new List<cylatroAuftrag>();
            foreach (cylatroAuftrag auftrag in lAuftraege)
            {
                int grund = 0;
                if (IstAmazonAuftrag(auftrag))
                {
                    if (amazonGrund == null)
                    {
                        using (var dialog = new AmazonStornogrundForm(nAmazon > 1))
                        {
                            if (dialog.ShowDialog() != DialogResult.OK)
                            {
                                continue;
                            }

                            grund = (int)dialog.CancelReason;
                            amazonGrund = dialog.FürAlleÜbernehmen ? grund : (int?)null;
                        }
                    }
                    else
                    {
                        grund = amazonGrund.Value;
                    }
                }

                try
                {
                    DB.executeCommandSQL("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno @kAuftrag = @kAuftrag, @kBenutzer = @kBenutzer, "
                        + "@nValidate = 1, @amazonGrund = @amazonGrund, @amazonGrundString = NULL, @returnValue = @returnValue OUTPUT",
                        new pelriTix("@kAuftrag", auftrag.kAuftrag), new pelriTix("@kBenutzer", BenutzerManager.Current.kAngemeldeterBenutzer),
                        new pelriTix("@amazonGrund", grund));
                    storniert.Add(auftrag);
                }
                catch (Exception ex)
                {
                    fehler.Add($"{auftrag.cAuftragsNr}: {ex.Message}");
                }
            }

            var messages = DiContainer.Instance.GetInstance<IMessageWindowService>();
            if (fehler.Any())
            {
                messages.ShowMessage("Folgende Aufträge konnten nicht storniert werden:" + Environment.NewLine + string.Join(Environment.NewLine, fehler));
            }

            if (einstellungen != AuftragStornoEinstellungen.StornoMitAusgangszahlung)
            {
                return;
            }

            foreach (cylatroAuftrag auftrag in storniert)
            {
                try
                {
                    new RefundInteractiveService(DbConnectionManager.Current.GetDatabaseConnection(), new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer))
                        .Cancel(new VerkaufAuftragKey(auftrag.kAuftrag));
                }
                catch (NoRefundsPossibleException)
                {
                    // An order without a payment to refund needs no outgoing payment.
                }
            }
        }

        /// <summary>
        /// Cancels the invoices through <see cref="IRechnungService.Stornieren" /> with the reason "other", as the logged-in user;
        /// the invoices cancelled already are named together.
        /// </summary>
        public bool RechnungStornieren(IEnumerable<RechnungKey> rechnungen)
        {
            var lRechnungen = rechnungen.ToList();
            IList<RechnungKey> storniert;
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                storniert = DiContainer.Instance.GetInstance<IRechnungService>().Stornieren(connection, lRechnungen, RechnungStornogrundKey.Sonstiges, null);
            }

            var abgelehnt = lRechnungen.Where(rechnung => storniert.All(item => item.kRechnung != rechnung.kRechnung)).ToList();
            if (abgelehnt.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Folgende Rechnungen sind bereits storniert:" + Environment.NewLine
                    + string.Join(Environment.NewLine, abgelehnt.Select(rechnung => new cylatroRechnung(rechnung.kRechnung).cRechnungsNr)));
            }

            return storniert.Any();
        }

        /// <summary>
        /// Cancels the invoice (<see cref="RechnungStornieren" />), then invoices its orders again through the sales area's
        /// invoice creation (one invoice of all of them, as the cancelled one was).
        /// </summary>
        public bool RechnungStornierenUndNeuAusstellen(RechnungKey rechnung)
        {
            IList<VerkaufAuftragKey> auftraege = DiContainer.Instance.GetInstance<IRechnungService>().GetAuftragKeys(rechnung);
            if (!RechnungStornieren(new[] { rechnung }))
            {
                return false;
            }

            RechnungActionService.GetDefaultInstance().Erstellen(auftraege.Select(auftrag => auftrag.kAuftrag), sammelRechnung: auftraege.Count > 1);
            return true;
        }

        // stand-in: cancels nothing (NichtImBuild).
        public bool RechnungskorrekturStornieren(IEnumerable<GutschriftKey> rechnungskorrekturen) => NichtImBuild();

        private static bool IstAmazonAuftrag(cylatroAuftrag auftrag) =>
            auftrag.kPlattform.HasValue && cylatroPlattform.AlleAmazonPlattformen.Contains((cylatroPlattform.PlattformTyp)auftrag.kPlattform.Value);

        private static bool NichtImBuild()
        {
            // stand-in: no file says what cancelling an invoice correction writes; nothing is cancelled.
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Das Stornieren von Rechnungskorrekturen ist in diesem Build nicht enthalten.");
            return false;
        }
    }
}
