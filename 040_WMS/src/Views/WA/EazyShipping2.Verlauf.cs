using prireTec.classes.solsaTec;

namespace WMS.Views.WA
{
    public partial class EazyShipping2
    {
        // The kinds of the packing view's history lines (no file of the first commit holds them): a packing that failed, a
        // step of packing (a parcel, its weight and shipping method), a warning at the printer.
        private const zenreNoBase.Typ ART_PICKLISTE_VERPACKEN_FEHLERHAFT = zenreNoBase.Typ.Fehler;
        private const zenreNoBase.Typ ART_PICKLISTE_VERPACKEN_VORGANG = zenreNoBase.Typ.PickListe;
        private const zenreNoBase.Typ WARNUNG_BEI_DRUCKER = zenreNoBase.Typ.WARNUNG;

        /// <summary>The status filter of the pick positions changed: they are read again with it.</summary>
        private void lvPickpos_FilterChanged(object sender, Controls.FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;
            aktualisierePickposListe();
        }
    }
}
