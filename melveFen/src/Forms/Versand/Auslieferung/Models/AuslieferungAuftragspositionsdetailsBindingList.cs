/*
 * Builds the bindable list of detail view models for one position, choosing one view model type
 * from its IstMhdArtikel and IstChargenartikel flags. The static Create runs during construction
 * and its result becomes the collection's backing list.
 */
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Picken.Models;
using prireTec.Collections;

namespace melveFen.Forms.Versand.Auslieferung.Models;

internal class AuslieferungAuftragspositionsdetailsBindingList(
    AuslieferungAuftragsposition position) : BindingCollection<IAuslieferungVorgangspositionsdetailViewModel>(
    Create(position)
)
{
    /// <summary>
    /// The explicit Func casts make Select yield the interface type, so ToList returns a list
    /// matching the IList return type; the list is built once, so later Details changes are not
    /// reflected.
    /// </summary>
    private static IList<IAuslieferungVorgangspositionsdetailViewModel> Create(AuslieferungAuftragsposition position)
    {
        // Each detail of a position gets the same type: both flags give ChargeMhd, either flag
        // alone gives Mhd or Charge, and neither gives the base view model.
        if (position.IstMhdArtikel)
        {
            if (!position.IstChargenartikel)
            {
                return position.Details
                    .Select((Func<AuslieferungAuftragspositionsdetail, IAuslieferungVorgangspositionsdetailViewModel>)(
                        detail => new AuslieferungAuftragspositionsdetailMhdViewModel(detail))).ToList();
            }
            return position.Details
                .Select((Func<AuslieferungAuftragspositionsdetail, IAuslieferungVorgangspositionsdetailViewModel>)(
                    detail => new AuslieferungAuftragspositionsdetailChargeMhdViewModel(detail))).ToList();
        }
        if (!position.IstChargenartikel)
        {
            return position.Details
                .Select((Func<AuslieferungAuftragspositionsdetail, IAuslieferungVorgangspositionsdetailViewModel>)(
                    detail => new AuslieferungAuftragspositionsdetailBaseViewModel(detail))).ToList();
        }
        return position.Details
            .Select((Func<AuslieferungAuftragspositionsdetail, IAuslieferungVorgangspositionsdetailViewModel>)(
                detail => new AuslieferungAuftragspositionsdetailChargeViewModel(detail))).ToList();
    }
}
