using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The price proposals list's actions (named by the marketplace controller, in no file): the proposal's listing on eBay,
/// accepting and declining it through the eBay service (the first commit's <see cref="CallEbayRespondToBestOffer"/>, as
/// its counter-offer dialog <c>Gegenvorschlag</c> sends a counter-offer), and deleting proposals.
/// </summary>
internal static class EbayPreisvorschlagTools
{
    /// <summary>The address of the proposal's listing on eBay.</summary>
    internal static string GetListingUrl(EbayPreisvorschlagBase preisvorschlag)
    {
        var item = new cylatroEbay_item();
        item.fillByItemID(preisvorschlag.ItemId);
        return EbayGeneralTools.GetAlienListingUrl(preisvorschlag.ItemId, item.SiteID, item.kEbayuser);
    }

    /// <summary>
    /// Accepts the buyer's proposal on eBay after the user confirms it: <see cref="DialogResult.None"/> once the service
    /// took the answer (the list reloads), <see cref="DialogResult.Cancel"/> when the user declines, and
    /// <see cref="DialogResult.Abort"/> with the service's error when it refuses.
    /// </summary>
    internal static DialogResult PreisvorschlagAnnehmen(EbayPreisvorschlagBase preisvorschlag) =>
        Beantworten(preisvorschlag, "Accept", "Preisvorschlag von {0} über {1:0.00} {2} für {3} Stück annehmen?");

    /// <summary>Declines the buyer's proposal on eBay after the user confirms it; results as <see cref="PreisvorschlagAnnehmen"/>.</summary>
    internal static DialogResult PreisvorschlagAblehnen(EbayPreisvorschlagBase preisvorschlag) =>
        Beantworten(preisvorschlag, "Decline", "Preisvorschlag von {0} über {1:0.00} {2} für {3} Stück ablehnen?");

    /// <summary>
    /// Deletes the proposals from the Wawi (<c>ebay_bestoffer</c>) after the user confirms it; <see cref="DialogResult.OK"/>
    /// when they are deleted. eBay is not told.
    /// </summary>
    internal static DialogResult PreisvorschlaegeLoeschen(List<EbayPreisvorschlagBase> preisvorschlaege)
    {
        if (preisvorschlaege.Count == 0 || Nachrichten.ShowMessage(
                string.Format("{0} markierte Preisvorschläge wirklich löschen?", preisvorschlaege.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        foreach (var preisvorschlag in preisvorschlaege)
        {
            DB.executeCommandSQL("DELETE FROM dbo.ebay_bestoffer WHERE kBestOffer = @kBestOffer", new pelriTix("@kBestOffer", preisvorschlag.Id));
        }
        return DialogResult.OK;
    }

    private static IMessageWindowService Nachrichten => DiContainer.Instance.GetInstance<IMessageWindowService>();

    private static DialogResult Beantworten(EbayPreisvorschlagBase preisvorschlag, string aktion, string frage)
    {
        if (Nachrichten.ShowMessage(string.Format(frage, preisvorschlag.UserId, preisvorschlag.Price, preisvorschlag.Currency, preisvorschlag.Quantity),
                null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        var item = new cylatroEbay_item();
        item.fillByItemID(preisvorschlag.ItemId);
        var call = new CallEbayRespondToBestOffer(new cylatroEbay_user(item.kEbayuser), preisvorschlag.ItemId, preisvorschlag.BestOfferId, aktion,
            preisvorschlag.Currency, preisvorschlag.Price, preisvorschlag.Quantity, null, null) { ShowMessageBox = false };
        call.execute();
        if (!call.Successful)
        {
            Nachrichten.ShowMessage(call.Error ?? call.Callname, null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            return DialogResult.Abort;
        }
        return DialogResult.None;
    }
}
