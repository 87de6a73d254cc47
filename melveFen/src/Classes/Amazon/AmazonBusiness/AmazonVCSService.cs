/*
 * Processes a batch of Amazon VCS invoice lines that must share one order ID, splitting them by
 * VAT invoice number and passing each group to its own AmazonVCSHandler. The constructor stores
 * the data and then validates it, throwing on empty input or mixed order IDs. VerarbeiteRechnung
 * can first create orders, resets already delivered orders to unconfirmed, and runs each handler.
 * Afterwards, for paid orders that are now overpaid, it deletes the largest positive payment and
 * settles the orders again. ErstelleRechnungskorrektur finds the order from the refund and creates
 * a correction for each invoice group.
 */
using CYLATRO.Database;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    public class AmazonVCSService
    {
        private readonly AmazonVCSData _VCSItems;

        public AmazonVCSService(AmazonVCSData positionen)
        {
            _VCSItems = positionen;

            validateInput(positionen);
        }

        public AmazonVCSData VCSItems => _VCSItems;

        private void validateInput(AmazonVCSData positionen)
        {
            if (!positionen.Any())
            {
                throw new Exception("Keine Daten");
            }

            // If FirstPosition is null, the mixed order ID check is skipped.
            if (positionen.FirstPosition != null && positionen.Any(item => item.OrderID != positionen.FirstPosition.OrderID))
            {
                throw new Exception("Unterschiedliche VCS_OrderIDs. Bitte Kreditkarten-Abrechnungsseite in einzelne Rechnungen aufteilen.");
            }
        }

        public bool VerarbeiteRechnung()
        {
            bool success = true;

            // Without an order there is nothing to process, so this counts as success.
            if ((VCSItems.Auftrag == null))
            {
                return success;
            }

            if (VCSItems.MehrereRechnungen)
            {
                AmazonVCSAuftragCreator.CreateAufträge(VCSItems);
            }

            List<cylatroBestellung> BezahlungTausche = new List<cylatroBestellung>();

            // For example, lines with VAT invoice numbers A, A and B produce two groups and two
            // handlers.
            foreach (IGrouping<string, IAmazonVCS> group in VCSItems.GroupBy(item => item.VATInvoiceNumber))
            {
                AmazonVCSData newVCSData = new AmazonVCSData();

                newVCSData.AddRange(group);
                if (newVCSData.Auftrag != null)
                {
                    if(newVCSData.Auftrag.IstBezahlt)
                        BezahlungTausche.Add(newVCSData.Auftrag);

                    // The connection carries the context info named for overriding read-only
                    // orders, and the status is set to NichtBestaetigt before the handler runs.
                    if (newVCSData.Auftrag.nKomplettAusgeliefert != cylatroBestellung.KomplettAusgeliefertStatus.NichtAusgeliefert)
                    {
                        using (var connection = new CYLATRO.Database.DatabaseConnection(DB.ConnectionFactory(), true).WithContextInfo(cylatroBestellung.BestellungAendernReadonlyOverrideContextInfo))
                        {
                            prireTec.classes.solsaTec.StoredProcedures.Auftrag_spBestellungKomplettAusgeliefert(null, newVCSData.Auftrag.kBestellung, (int)cylatroBestellung.KomplettAusgeliefertStatus.NichtBestaetigt, DateTime.Now, connection);
                        }
                    }

                    AmazonVCSHandler handler = new AmazonVCSHandler(newVCSData);

                    // The && short-circuits, so after the first failure later handlers are still
                    // constructed but their VerarbeiteRechnung is not called.
                    if (success && !handler.VerarbeiteRechnung())
                    {
                        success = false;
                    }
                }
            }

            if(BezahlungTausche.Any())
            {
                // A fresh cylatroBestellung is loaded per order so that OffenerBetrag reflects
                // payments after invoicing; below zero means overpaid.
                foreach (cylatroBestellung item in BezahlungTausche.Where(auftrag => new cylatroBestellung(auftrag.kBestellung).OffenerBetrag < 0))
                {
                    // The largest positive payment is deleted, and dBezahlt is cleared only on
                    // this in-memory instance.
                    cylatroZahlung geheimnis = item.Zahlungen.Where(zahlung => zahlung.fBetrag > 0).OrderByDescending(zahlung => zahlung.fBetrag).FirstOrDefault();
                    if (geheimnis != null)
                    {
                        geheimnis.Delete();
                        item.dBezahlt = DateTime.MinValue;
                    }
                }

                // Orders are reloaded by kBestellung so that settlement sees the deleted payments.
                melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungSetzenController.AufträgeKomplettBezahlen(BezahlungTausche.Select(item => new cylatroBestellung(item.kBestellung)).ToList(), null);
            }

            return success;
        }

        public bool ErstelleRechnungskorrektur()
        {
            cylatroBestellung Auftrag = cylatroBestellungList.FindVSCAuftragFromRefund(VCSItems.FirstPosition.OrderID);
            VCSItems.SetAuftrag(Auftrag);

            // Returns true once an order and an invoice exist, without checking any handler's
            // outcome.
            if (VCSItems.Auftrag == null || VCSItems.Rechnung == null)
            {
                return false;
            }

            foreach (IGrouping<string, IAmazonVCS> group in VCSItems.GroupBy(item => item.VATInvoiceNumber))
            {
                AmazonVCSData newVCSData = new AmazonVCSData();

                newVCSData.AddRange(group);
                newVCSData.SetAuftrag(Auftrag);

                AmazonVCSHandler handler = new AmazonVCSHandler(newVCSData);
                
                handler.ErstelleRechnungskorrektur();
            }

            return true;
        }
    }
}
