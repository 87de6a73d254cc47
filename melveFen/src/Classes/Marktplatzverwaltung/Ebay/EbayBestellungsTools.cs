using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The order lists' actions (named by the marketplace controller, in no file): the sale's listing on eBay, deleting
/// open sales, marking conflicts, a message to the buyer and rating the buyers.
/// </summary>
internal static class EbayBestellungsTools
{
    /// <summary>The mode of the closed orders list (the marketplace default with its flag), whose description the order creation logs.</summary>
    internal static EbayHelper.Mode GetEbayModeAbgeschlossen()
    {
        EbayHelper.Mode ebayMode = EbayGeneralTools.GetMarktplatzDefaultEbayMode();
        ebayMode.bBestellungenAbgeschlossene = true;
        return ebayMode;
    }

    /// <summary>The address of the sale's listing on eBay (the listing with its number, or that it was relisted under).</summary>
    internal static string GetListingUrl(EbayTransactionBase transaktion)
    {
        var item = new cylatroEbay_item();
        item.fillByItemIDOrRelistedID(transaktion.ItemId);
        return EbayGeneralTools.GetAlienListingUrl(transaktion.ItemId, item.SiteID, item.kEbayuser);
    }

    /// <summary>
    /// Deletes the open sales from the Wawi (<c>ebay_transaction</c>) after the user confirms it;
    /// <see cref="DialogResult.OK"/> when they are deleted. A sale already turned into an order (its
    /// <see cref="EbayTransactionBase.kBestellung"/>) is kept.
    /// </summary>
    internal static DialogResult OffeneBestellungenLoeschen(List<EbayTransactionBase> transaktionen)
    {
        var offene = transaktionen.Where(transaktion => transaktion.kBestellung == 0).ToList();
        if (offene.Count == 0 || DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                string.Format("{0} markierte offene Bestellungen wirklich löschen?", offene.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        foreach (var transaktion in offene)
        {
            DB.executeCommandSQL("DELETE FROM dbo.ebay_transaction WHERE kTransaction = @kTransaction AND ISNULL(kBestellung, 0) = 0",
                new pelriTix("@kTransaction", transaktion.Id));
        }
        return DialogResult.OK;
    }

    /// <summary>
    /// Opens the first commit's rating dialog <see cref="melveFen.Forms.Ebay.Plattform.BewertungAbgeben"/> for the sales
    /// (each with its account and its buyer's eBay name), which queues one positive rating a sale for the sync.
    /// </summary>
    internal static DialogResult Feedback(List<EbayTransactionBase> transaktionen)
    {
        var verkaeufe = transaktionen.Select(transaktion =>
        {
            var verkauf = new cylatroEbay_transaction();
            verkauf.fillFromDB("SELECT ebay_transaction.*, ebay_buyer.UserID FROM dbo.ebay_transaction"
                + " LEFT JOIN dbo.ebay_buyer ON ebay_buyer.kBuyer = ebay_transaction.kBuyer WHERE ebay_transaction.kTransaction = @kTransaction",
                new pelriTix("@kTransaction", transaktion.Id));
            return verkauf;
        }).ToList();
        using var dialog = new melveFen.Forms.Ebay.Plattform.BewertungAbgeben(verkaeufe, null);
        return dialog.ShowDialog();
    }

    /// <summary>
    /// Marks the sales as in conflict with the buyer (<c>ebay_transaction.nKonflikt</c>, which the orders lists colour)
    /// after the user confirms it; <see cref="DialogResult.OK"/> when marked. eBay is not told: the first commit holds no
    /// call for a dispute.
    /// </summary>
    internal static DialogResult KonfliktMelden(List<EbayTransactionBase> transaktionen)
    {
        if (transaktionen.Count == 0 || DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                string.Format("Für {0} markierte Bestellungen einen Konflikt melden?", transaktionen.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        foreach (var transaktion in transaktionen)
        {
            DB.executeCommandSQL("UPDATE dbo.ebay_transaction SET nKonflikt = 1 WHERE kTransaction = @kTransaction", new pelriTix("@kTransaction", transaktion.Id));
        }
        return DialogResult.OK;
    }

    /// <summary>Opens the program's message dialog for the buyer (its <c>ebay_buyer</c> record).</summary>
    internal static void NachrichtSenden(int kBuyer)
    {
        var kaeufer = new cylatroEbay_buyer();
        kaeufer.fillFromDB(kBuyer);
        using var dialog = new melveFen.Forms.Versand.NachrichtVersenden();
        dialog.PushDataList(new List<cylatroObject> { kaeufer });
        dialog.ShowDialog();
    }
}
