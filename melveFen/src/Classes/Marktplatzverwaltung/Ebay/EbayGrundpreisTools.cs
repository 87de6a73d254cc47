using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The unit price in the title of an eBay listing (named by the marketplace controller, the item form and the listing
/// upload <c>CallEbayAddItem</c>, in no file): the title holds the token <see cref="Grundpreistoken"/>, which the upload
/// replaces with the article's unit price (the price divided by the article's <c>fVPEWert</c>, per <c>cVPEEinheit</c>).
/// An eBay title holds at most <see cref="MaxTitelLaenge"/> characters.
/// </summary>
internal static class EbayGrundpreisTools
{
    /// <summary>Where the unit price stands in the title.</summary>
    internal enum GrundpreisPosition
    {
        /// <summary>Not in the title.</summary>
        Keine,

        /// <summary>Before the title.</summary>
        Anfang,

        /// <summary>After the title.</summary>
        Ende,
    }

    /// <summary>The token in the title (the text the first commit's order creation removes from a listing's title).</summary>
    internal const string Grundpreistoken = "#ARTGRUNDPREIS#";

    /// <summary>The longest title eBay takes (the item form's message names 80).</summary>
    internal const int MaxTitelLaenge = 80;

    /// <summary>The title without the token.</summary>
    internal static string RemoveBasicPriceAndTokenFromTitle(string title) => RemoveWhitespacesFromTitle((title ?? string.Empty).Replace(Grundpreistoken, string.Empty));

    /// <summary>The title without white space at its start and end.</summary>
    internal static string RemoveWhitespacesFromTitle(string title) => (title ?? string.Empty).Trim();

    /// <summary>The title with the token at the position, joined by a space; <see cref="GrundpreisPosition.Keine"/> leaves it.</summary>
    internal static string AttachTokenToTitle(string title, GrundpreisPosition position)
    {
        switch (position)
        {
            case GrundpreisPosition.Anfang:
                return Grundpreistoken + " " + title;
            case GrundpreisPosition.Ende:
                return title + " " + Grundpreistoken;
            default:
                return title;
        }
    }

    /// <summary>Whether a title of that length fits on eBay.</summary>
    internal static bool TitleHasSpaceForBasicPrice(int laenge) => laenge <= MaxTitelLaenge;

    /// <summary>The title cut so that <paramref name="platz"/> characters fit beside it.</summary>
    internal static string ShortenTitle(string title, int platz)
    {
        int laenge = System.Math.Max(0, MaxTitelLaenge - platz);
        return title.Length <= laenge ? title : title.Substring(0, laenge).TrimEnd();
    }

    /// <summary>
    /// The unit price of the article at the price: "12,50 EUR / kg" (chosen form), empty when the article shows no
    /// unit price (<c>nVPE</c> 0 or no <c>fVPEWert</c>). A variation without these settings takes its parent's, as the
    /// item form checks them.
    /// </summary>
    internal static string GetBasicPriceText(int kArtikel, decimal preis, string waehrung)
    {
        if (kArtikel <= 0)
        {
            return string.Empty;
        }
        var artikel = new jallaZa(kArtikel);
        if ((artikel.nVPE == 0 || artikel.fVPEWert <= 0) && artikel.kVaterArtikel > 0)
        {
            artikel = artikel.VaterArtikel;
        }
        if (artikel.nVPE == 0 || artikel.fVPEWert <= 0)
        {
            return string.Empty;
        }
        decimal grundpreis = preis / (decimal)artikel.fVPEWert;
        return string.Format(CultureInfo.GetCultureInfo("de-DE"), "{0:0.00} {1} / {2}", grundpreis, waehrung, artikel.cVPEEinheit);
    }

    /// <summary>The listing's title with the token replaced by its unit price (as the upload sends it).</summary>
    internal static string TokenErsetzen(cylatroEbay_item item)
    {
        string title = item.Title ?? string.Empty;
        if (!title.Contains(Grundpreistoken))
        {
            return title;
        }
        return RemoveWhitespacesFromTitle(title.Replace(Grundpreistoken, GetBasicPriceText(item.kArtikel, (decimal)item.StartPrice, item.Currency)));
    }

    /// <summary>
    /// Puts the unit price's token at the position of the listings' titles (or takes it out), as the item form does for
    /// one: a title that would grow past <see cref="MaxTitelLaenge"/> is shortened once the user agrees, else left. The
    /// changed titles are saved and the listings on eBay queued for the update (<c>nRest</c>);
    /// <see cref="DialogResult.OK"/> when a title changed.
    /// </summary>
    internal static DialogResult GrundpreisAnAngebotstitel(List<IEbayAngebotBase> angebote, GrundpreisPosition position)
    {
        bool? kuerzen = null;
        var geaendert = new List<IEbayAngebotBase>();
        foreach (var angebot in angebote)
        {
            var item = new cylatroEbay_item();
            item.fillFromDB(angebot.kEbayItem);
            string ohneToken = RemoveBasicPriceAndTokenFromTitle(item.Title);
            string neu = AttachTokenToTitle(ohneToken, position);
            if (position != GrundpreisPosition.Keine)
            {
                int platz = System.Math.Max(GetBasicPriceText(item.kArtikel, (decimal)item.StartPrice, item.Currency).Length, Grundpreistoken.Length);
                if (!TitleHasSpaceForBasicPrice(ohneToken.Length + platz + 1))
                {
                    kuerzen ??= DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                        string.Format("Titel, die mit dem Grundpreis länger als {0} Zeichen werden, kürzen?", MaxTitelLaenge), null,
                        MessageBoxButton.YesNo, MessageBoxIcon.Question, false) == WawiDialogResult.Yes;
                    if (kuerzen != true)
                    {
                        continue;
                    }
                    neu = AttachTokenToTitle(ShortenTitle(ohneToken, platz + 1), position);
                }
            }
            if (neu == item.Title)
            {
                continue;
            }
            DB.executeCommandSQL("UPDATE dbo.ebay_item SET Title = @Title WHERE kItem = @kItem", new pelriTix("@Title", neu), new pelriTix("@kItem", angebot.kEbayItem));
            geaendert.Add(angebot);
        }
        EbayNeuVersendenTools.Einreihen(geaendert, "nRest");
        return geaendert.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
    }

    /// <summary>
    /// Gives the listings their unit price as an item specific named "Grundpreis" (the name the first commit gives the
    /// article's unit price attribute; chosen), replacing an earlier one; a listing whose article shows no unit price
    /// gets none. The listings on eBay are queued for the update (<c>nRest</c>).
    /// </summary>
    internal static void GrundpreisAlsKategorieattribut(List<IEbayAngebotBase> angebote)
    {
        var geaendert = new List<IEbayAngebotBase>();
        foreach (var angebot in angebote)
        {
            var item = new cylatroEbay_item();
            item.fillFromDB(angebot.kEbayItem);
            string grundpreis = GetBasicPriceText(item.kArtikel, (decimal)item.StartPrice, item.Currency);
            if (string.IsNullOrEmpty(grundpreis))
            {
                continue;
            }
            DB.executeCommandSQL("DELETE FROM dbo.ebay_specific WHERE kItem = @kItem AND cName = @cName;"
                + " INSERT INTO dbo.ebay_specific (kItem, cName, cValue) VALUES (@kItem, @cName, @cValue)",
                new pelriTix("@kItem", angebot.kEbayItem), new pelriTix("@cName", "Grundpreis"), new pelriTix("@cValue", grundpreis));
            geaendert.Add(angebot);
        }
        EbayNeuVersendenTools.Einreihen(geaendert, "nRest");
    }
}
