/*
 * Generic list-view data source over EbayAngeboteFilter that overrides column-to-property
 * resolution, redirecting the WawiPreisBrutto column to WawiPreisNetto.
 */
using melveFen.Classes.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models
{
    public abstract class EbayAngeboteDatasourceAbstract<TViewModel> : CustomListViewDataSourceBase<TViewModel, EbayAngeboteFilter>
    {
        protected EbayAngeboteDatasourceAbstract(EbayAngeboteFilter filter) : base(filter)
        {
        }

        protected override string GetPropertyName(IListViewColumn column)
        {
            // A null column returns null before the base mapping is reached.
            if (column == null) return null;
            // The comparison is ordinal and case-sensitive, so only an exact "WawiPreisBrutto" is
            // redirected; other names fall through to the base mapping.
            if (string.Equals(column.PropertyName, "WawiPreisBrutto"))
                return "WawiPreisNetto";
            return base.GetPropertyName(column);
        }
    }
}
