using System;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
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
    internal static string GetAngebotsfehler(EbayAngebotBase angebot) => GetAngebotsfehler(angebot.Id);

    internal static string GetAngebotsfehler(EbayZuAktualisierendesAngebotBase angebot) => GetAngebotsfehler(angebot.Id);

    private static string GetAngebotsfehler(int kItem)
    {
        var fehler = cylatroEbay_item_adderrorList.FindByItem(kItem).Select(f => f.ShortMessage + ": " + f.LongMessage)
            .Concat(cylatroEbay_item_reviseerrorList.FindByItem(kItem).Select(f => f.ShortMessage + ": " + f.LongMessage));
        return string.Join(Environment.NewLine, fehler);
    }
}
