using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Ebay.SecondChance;
using melveFen.Classes.plattformen.calls.ebay;
using melveFen.Forms.Ebay.Plattform.SecondChance;
using prireTec;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.ControllerClasses.Ebay;

/// <summary>
/// Offers an ended listing's item to a bidder who lost it (a second chance offer; named by the marketplace controller, in
/// no file): the first commit's <see cref="SecondChanceDialog"/> for the listing, whose send action hands the chosen
/// bidder, the offer's days and the message to the eBay service through the first commit's
/// <see cref="CallEbayAddSecondChanceItem"/> for the listing's account.
/// </summary>
internal class EbaySecondChanceDialogController
{
    /// <summary>The days an offer may last: eBay's own choice of 1, 3, 5 or 7 days (no file names them).</summary>
    private static readonly List<int> Laufzeiten = new List<int> { 1, 3, 5, 7 };

    /// <summary>The eBay number of the listing.</summary>
    public string ItemId { get; set; }

    /// <summary>The listing's title, shown in the dialog.</summary>
    public string ListingTitle { get; set; }

    /// <summary>Opens the second chance offer for the listing.</summary>
    public void Run()
    {
        using (var dialog = new SecondChanceDialog())
        {
            dialog.ListingTitle = ListingTitle;
            dialog.Durations = Laufzeiten;
            // Stand-in: the listing's losing bidders are fetched by no file; none are offered.
            dialog.EbaySecondChanceRecipients = new BindingList<EbaySecondChanceRecipient>();
            dialog.SendAction = Senden;
            dialog.ShowDialog();
        }
    }

    /// <summary>Sends the offer to the bidder for the listing's account.</summary>
    private void Senden(EbaySecondChanceRecipient empfaenger, int laufzeit, string nachricht)
    {
        var item = new cylatroEbay_item();
        item.fillFromDB("SELECT * FROM ebay_item WHERE ItemID = @ItemID", new pelriTix("@ItemID", ItemId));
        var call = new CallEbayAddSecondChanceItem(new cylatroEbay_user(item.kEbayuser), laufzeit.ToString(), ItemId, empfaenger.UserId, nachricht, null, null);
        if (!call.execute())
        {
            cylatroMessageBox.Show(call.Error ?? call.Callname, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
