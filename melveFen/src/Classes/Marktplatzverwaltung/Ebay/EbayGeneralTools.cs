using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// What the eBay lists of the marketplace window share (named by EbayKundenfeedbackTools and the marketplace controller).
/// </summary>
internal static class EbayGeneralTools
{
    /// <summary>
    /// The mode an eBay list of the marketplace window starts from: the platform, with no list flag set yet; the list's
    /// tools set their own flag on it.
    /// </summary>
    internal static EbayHelper.Mode GetMarktplatzDefaultEbayMode()
    {
        return new EbayHelper.Mode { bPlattform = true };
    }

    /// <summary>
    /// The mode of the listing list of the state: the marketplace default with the list's flag (templates, to be listed,
    /// ended; running for the running, active and updating states), as the marketplace window opens and mass-updates
    /// its listings in.
    /// </summary>
    internal static EbayHelper.Mode GetEbayMode(EbayAngebotsRawState ebayAngebotsRawState)
    {
        EbayHelper.Mode ebayMode = GetMarktplatzDefaultEbayMode();
        switch (ebayAngebotsRawState)
        {
            case EbayAngebotsRawState.Vorlage:
                ebayMode.bAngeboteVorlagen = true;
                break;
            case EbayAngebotsRawState.Einzustellen:
                ebayMode.bAngeboteEinzustellende = true;
                break;
            case EbayAngebotsRawState.NichtLaufend:
                ebayMode.bAngeboteAbgelaufene = true;
                break;
            default:
                ebayMode.bAngeboteLaufende = true;
                break;
        }
        return ebayMode;
    }

    /// <summary>
    /// Whether the listing may be changed from the lists: not while it is being updated on eBay (its state
    /// <see cref="EbayAngebotsRawState.WIRD_AKTUALISIERT"/>; chosen, no file gives the rule).
    /// </summary>
    internal static bool IsEditable(this EbayAngebotViewmodelBase angebot)
    {
        return angebot.StatusInfo.RawState != EbayAngebotsRawState.WIRD_AKTUALISIERT;
    }

    /// <summary>
    /// The errors eBay gave for the listing, shown beside its list: those of its listing (ebay_item_adderror) and of its
    /// updates (ebay_item_reviseerror), a line each with the short and the long message; empty without any.
    /// </summary>
    /// <summary>
    /// The first commit's log window (<see cref="melveFen.Forms.Modules.LoggingDisplayForm.LoggingDisplayForm"/>) with the
    /// listings' titles and their messages under the heading, closed with OK.
    /// </summary>
    internal static melveFen.Forms.Modules.LoggingDisplayForm.LoggingDisplayForm ShowEbayItemTitlesErrorMessages(
        List<melveFen.Forms.Modules.LoggingDisplayForm.TitleMessagePair> meldungen, string ueberschrift)
    {
        var form = new melveFen.Forms.Modules.LoggingDisplayForm.LoggingDisplayForm(privaNix.cylatroFooterType.Ok);
        form.addListeTitelMeldungen(ueberschrift, ueberschrift, string.Empty, meldungen, "Titel", "Meldung");
        return form;
    }

    internal static string GetAngebotsfehler(EbayAngebotBase angebot) => GetAngebotsfehler(angebot.Id);

    internal static string GetAngebotsfehler(EbayZuAktualisierendesAngebotBase angebot) => GetAngebotsfehler(angebot.Id);

    /// <summary>The errors of the sale's listing (its <see cref="EbayTransactionBase.kEbayItem"/>), as for a listing.</summary>
    internal static string GetAngebotsfehler(EbayTransactionBase transaktion) => GetAngebotsfehler(transaktion.kEbayItem);

    /// <summary>
    /// The address of a listing on eBay that no template of the Wawi made: the page <c>/itm/</c> with its eBay number on
    /// the host of its marketplace (<c>ebay_xx_sites.www</c>), the sandbox's host for an account of the sandbox
    /// (<c>ebay_user.Umgebung</c>). Chosen: no file gives the address.
    /// </summary>
    internal static string GetAlienListingUrl(string itemId, int siteId, int kEbayUser)
    {
        string host = DB.getScalar("SELECT www FROM dbo.ebay_xx_sites WHERE SiteID = @SiteID", new pelriTix("@SiteID", siteId));
        if (string.IsNullOrEmpty(host))
        {
            host = "www.ebay.de";
        }
        if (DB.getScalar("SELECT Umgebung FROM dbo.ebay_user WHERE kEbayUser = @kEbayUser", new pelriTix("@kEbayUser", kEbayUser)) == "Sandbox")
        {
            host = host.Replace("ebay.", "sandbox.ebay.");
        }
        return "https://" + host + "/itm/" + itemId;
    }

    /// <summary>The address of the listing (kItem) on eBay, as <see cref="GetAlienListingUrl"/> gives it for its number, marketplace and account.</summary>
    internal static string GetListingUrl(int kItem)
    {
        var item = new cylatroEbay_item();
        item.fillFromDB(kItem);
        return GetAlienListingUrl(item.ItemID, item.SiteID, item.kEbayuser);
    }

    private static string GetAngebotsfehler(int kItem)
    {
        var fehler = cylatroEbay_item_adderrorList.FindByItem(kItem).Select(f => f.ShortMessage + ": " + f.LongMessage)
            .Concat(cylatroEbay_item_reviseerrorList.FindByItem(kItem).Select(f => f.ShortMessage + ": " + f.LongMessage));
        return string.Join(Environment.NewLine, fehler);
    }
}
