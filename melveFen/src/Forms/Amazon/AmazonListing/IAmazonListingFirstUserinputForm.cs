using System;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The first input of a listing as the fictional variation controller sees it: the chosen category, its change, the
    /// OK button and the end of the input.
    /// </summary>
    public interface IAmazonListingFirstUserinputForm
    {
        cylatroPf_amazon_group SelectedGroup { get; }
        event EventHandler KategorieChanged;
        event FormClosedEventHandler FormClosed;
        void EnableOk(bool enabled);
    }
}
