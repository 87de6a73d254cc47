// Stand-in: the eBay second chance offer's controller; the dialog's recipients (the losing bidders) are in no file.
using melveFen.Classes.Marktplatzverwaltung.Ebay;

namespace melveFen.ControllerClasses.Ebay;

/// <summary>
/// Offers an ended listing's item to a bidder who lost it (a second chance offer; named by the marketplace controller, in
/// no file). The first commit's <c>Forms/Ebay/Plattform/SecondChance/SecondChanceDialog</c> and its call
/// <c>CallEbayAddSecondChanceItem</c> exist, but no file holds the dialog's recipients or says where the losing bidders come from.
/// </summary>
internal class EbaySecondChanceDialogController
{
    /// <summary>The eBay number of the listing.</summary>
    public string ItemId { get; set; }

    /// <summary>The listing's title, shown in the dialog.</summary>
    public string ListingTitle { get; set; }

    /// <summary>Opens the second chance offer for the listing.</summary>
    public void Run()
    {
        // Stand-in: the dialog's recipients (EbaySecondChanceRecipient and its list) are in no file; the user is told and nothing is sent.
        EbayGeneralOptionsTools.NichtVerfuegbar(string.Format("Second-Chance-Angebot für {0} ({1})", ListingTitle, ItemId), 1);
    }
}
