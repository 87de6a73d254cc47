/*
 * Extends the base detail view model with a read-only Charge value read from the wrapped model.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versand.Auslieferung.Models;

internal class AuslieferungAuftragspositionsdetailChargeViewModel(
    Classes.Versand.Auslieferung.Auftrag.AuslieferungAuftragspositionsdetail model) :
    AuslieferungAuftragspositionsdetailBaseViewModel(model)
{
    /// <summary>
    /// Listed as a 90-wide column at display index 4, visible in the customization form.
    /// </summary>
    [ListViewColumn(
        "Charge",
        Width = 90,
        DisplayIndex = 4,
        Visibility = ListViewColumnVisibility.VisibleInCustomizationForm
    )]
    public string Charge => Model.Charge;
}
