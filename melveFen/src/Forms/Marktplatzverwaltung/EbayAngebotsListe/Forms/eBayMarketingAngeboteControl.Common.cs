/*
 * Switches the list view to custom column generation and returns the same control, so the call can
 * be chained right after construction.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayMarketingAngeboteControl
    {
        public EbayMarketingAngeboteControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Custom;

            return this;
        }
    }
}
