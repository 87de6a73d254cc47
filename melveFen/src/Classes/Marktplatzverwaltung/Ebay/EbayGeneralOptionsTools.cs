using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The options of the listing lists of the marketplace window (named by the marketplace controller, in no file): the
/// listing on eBay, new categories and their item specifics, deleting listings and checking the running ones' durations with eBay.
/// </summary>
internal static class EbayGeneralOptionsTools
{
    /// <summary>The address of the listing on eBay.</summary>
    internal static string GetListingUrl(EbayAngebotBase angebot) => EbayGeneralTools.GetListingUrl(angebot.kEbayItem);

    /// <summary>
    /// Opens the first commit's category dialog <see cref="melveFen.Forms.Ebay.Plattform.EbayKategorienAuswaehlen"/> for the
    /// listings on the marketplace of the first one, as 036's CYLATRO_EbayKategorienSetzen does; listings on eBay are
    /// queued for the update. Its result, <see cref="DialogResult.Cancel"/> without a listing.
    /// </summary>
    internal static DialogResult NeueKategorieZuweisen(List<IEbayAngebotBase> angebote)
    {
        if (angebote.Count == 0)
        {
            return DialogResult.Cancel;
        }
        var mode = new melveFen.Classes.Ebay.EbayHelper.Mode { bPlattform = true };
        if (angebote.Any(angebot => !string.IsNullOrEmpty(angebot.ItemId)))
        {
            mode.bAngeboteLaufende = true;
        }
        else
        {
            mode.bAngeboteVorlagen = true;
        }
        using var dialog = new melveFen.Forms.Ebay.Plattform.EbayKategorienAuswaehlen(angebote.Select(angebot => angebot.kEbayItem).ToList(), angebote[0].SiteId, mode);
        return dialog.ShowDialog();
    }

    /// <summary>
    /// Fetches the item specifics eBay recommends for the listings' first categories (the first commit's
    /// <see cref="melveFen.Classes.plattformen.calls.ebay.CallEbayGetCategorySpecifics"/>, as 036's
    /// CYLATRO_EbayGetCategorySpecifics does): one call a category and account. The refused calls' errors are thrown
    /// together, after the others ran.
    /// </summary>
    internal static void EbayKategorieAttributeAktualisieren(List<IEbayAngebotBase> angebote)
    {
        var kategorien = angebote.Select(angebot =>
        {
            var item = new cylatroEbay_item();
            item.fillFromDB(angebot.kEbayItem);
            return (item.kEbayuser, item.PrimaryCategoryId);
        }).Where(kategorie => kategorie.PrimaryCategoryId > 0).Distinct().ToList();
        var fehler = new List<System.Exception>();
        foreach (var (kEbayUser, categoryId) in kategorien)
        {
            var call = new melveFen.Classes.plattformen.calls.ebay.CallEbayGetCategorySpecifics(new cylatroEbay_user(kEbayUser), categoryId, null) { ShowMessageBox = false };
            if (!call.Execute())
            {
                fehler.Add(new System.Exception(categoryId + ": " + (call.Error ?? call.Callname)));
            }
        }
        if (fehler.Count > 0)
        {
            throw new System.AggregateException(fehler);
        }
    }

    /// <summary>
    /// Deletes the listings from the Wawi (<c>ebay_item</c>, and their place in the queue of listings to update) after
    /// the user confirms it; <see cref="DialogResult.OK"/> when they are deleted. eBay is not told: a running listing
    /// is ended with <see cref="EbayAngeboteBeendenTools"/>.
    /// </summary>
    internal static DialogResult AngeboteLoeschen(List<IEbayAngebotBase> angebote)
    {
        if (angebote.Count == 0 || DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                string.Format("{0} markierte Angebote wirklich löschen?", angebote.Count), null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != WawiDialogResult.Yes)
        {
            return DialogResult.Cancel;
        }
        foreach (var angebot in angebote)
        {
            DB.executeCommandSQL("DELETE FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem = @kItem", new pelriTix("@kItem", angebot.kEbayItem));
            cylatroEbay_item.deleteByKey(angebot.kEbayItem);
        }
        return DialogResult.OK;
    }

    /// <summary>
    /// Asks eBay to check whether the listings have ended (the first commit's <see cref="CallEbayCheckItemEnded"/>, which
    /// nothing else sends): one call an account with the eBay numbers of its listings; the listings' state follows
    /// with eBay's messages of the next sync. A refused call is shown with its error.
    /// </summary>
    internal static void LaufzeitPruefen(List<IEbayAngebotBase> angebote)
    {
        var nachKonto = angebote.Where(angebot => !string.IsNullOrEmpty(angebot.ItemId)).GroupBy(angebot =>
        {
            var item = new cylatroEbay_item();
            item.fillFromDB(angebot.kEbayItem);
            return item.kEbayuser;
        });
        foreach (var konto in nachKonto)
        {
            var call = new CallEbayCheckItemEnded(new cylatroEbay_user(konto.Key), konto.Select(angebot => angebot.ItemId).ToArray(), null, null) { ShowMessageBox = false };
            call.execute();
            if (!call.Successful)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(call.Error ?? call.Callname, null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
        }
    }

    /// <summary>
    /// Assigns a new design template to the listings (the controller's "Neue Designvorlage zuweisen"); no file holds the
    /// chooser of design templates.
    /// </summary>
    internal static DialogResult NeueDesignvorlageZuweisen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file holds the design template chooser; the user is told what would be done and nothing changes.
        NichtVerfuegbar("Neue Designvorlage zuweisen", angebote);
        return DialogResult.Cancel;
    }

    /// <summary>
    /// Assigns new business policies (payment, return and shipping profiles) to the listings; no file holds the chooser.
    /// </summary>
    internal static DialogResult NeueRahmenbedingungenZuweisen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file holds the policies chooser; the user is told what would be done and nothing changes.
        NichtVerfuegbar("Neue Rahmenbedingungen zuweisen", angebote);
        return DialogResult.Cancel;
    }

    /// <summary>Moves the listings to another eBay account; no file holds the account chooser.</summary>
    internal static WawiDialogResult EbayKontoWechseln(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file holds the account chooser; the user is told what would be done and nothing changes.
        return NichtVerfuegbar("eBay-Konto wechseln", angebote);
    }

    /// <summary>
    /// Overwrites each listing's source template with the listing; no file names the template columns to copy.
    /// </summary>
    internal static void QuellAngebotsvorlageMitAngebotUeberschreiben(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file names the template columns to overwrite; the user is told what would be done and nothing changes.
        NichtVerfuegbar("Quell-Angebotsvorlage mit Angebot überschreiben", angebote);
    }

    /// <summary>The message of the listing options whose dialog no file holds; <see cref="WawiDialogResult.Cancel"/>.</summary>
    internal static WawiDialogResult NichtVerfuegbar(string aktion, List<IEbayAngebotBase> angebote) => NichtVerfuegbar(aktion, angebote.Count);

    /// <summary>The message of the options whose dialog no file holds, for <paramref name="nAngebote"/> listings.</summary>
    internal static WawiDialogResult NichtVerfuegbar(string aktion, int nAngebote)
    {
        // Stand-in: says what the option would do for the listings chosen.
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
            string.Format("{0} ({1} Angebote): in diesem Build nicht verfügbar.", aktion, nAngebote), null,
            MessageBoxButton.OK, MessageBoxIcon.Information, false);
        return WawiDialogResult.Cancel;
    }
}
