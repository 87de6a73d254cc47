// Stand-in: the eBay mass update's filter dialog, a plain window titled with its name; the first commit holds only its resource keys (MassenUpdateResources).
using System.Windows.Forms;
using melveFen.Classes;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate;

/// <summary>
/// Chooses the listings or templates of the mode's list by filter rules and updates the chosen ones in bulk (named by the
/// marketplace controller; its texts are the keys <c>EbayMassenUpdateFilterDialog_*</c> of <c>MassenUpdateResources</c>).
/// </summary>
public class EbayMassenUpdateFilterDialog : Form
{
    /// <summary>The dialog for the list of <paramref name="mode"/> (with <see cref="EbayHelper.Mode.bMassenUpdateFilter"/> set).</summary>
    public EbayMassenUpdateFilterDialog(EbayHelper.Mode mode)
    {
        // Stand-in: the filter rules and the update are in no file; the window only bears the dialog's name.
        Text = nameof(EbayMassenUpdateFilterDialog);
    }
}
