/*
 * Wraps the given IAuslieferungVorgangspositionViewModel list in a BindingCollection, handing it
 * straight to the base constructor.
 */
using melveFen.Forms.Versand.Auslieferung.Auftrag.Picken.Models;
using prireTec.Collections;

namespace melveFen.Forms.Versand.Auslieferung.Models;

internal class AuslieferungAuftragspositionViewModelBindingList(
    IList<IAuslieferungVorgangspositionViewModel> list) : BindingCollection<IAuslieferungVorgangspositionViewModel>(list);
