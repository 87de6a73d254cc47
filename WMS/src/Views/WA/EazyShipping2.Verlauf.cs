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

        // The dispatcher's numbers that the packing view names (no file of the first commit holds them): at the end of packing
        // the order (4) and its delivery note (1), as the other packing views send them; after a split the split order
        // (7, asked for at the order positions' kind 6).
        private const int DISP_OBJ_BESTELLUNG = 4;
        private const int DISP_OBJ_LIEFERSCHEIN = 1;
        private const int TYPE_BESTELLPOS = 6;
        private const int DISP_OP_SPLITT = 7;
        private const global::cyteVo.NotifyArguments DISP_OP_PACK_ABSCHLUSS = global::cyteVo.NotifyArguments.None;

        /// <summary>The status filter of the pick positions changed: they are read again with it.</summary>
        private void lvPickpos_FilterChanged(object sender, Controls.FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;
            aktualisierePickposListe();
        }
    }
}
