/*
 * Resolves the property name a list-view column maps to, preferring its PropertyName and falling
 * back to its Identifier.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer;

namespace melveFen.Classes.ListView
{
    public abstract class CustomListViewDataSourceBase<TViewModel, TFilter>
        : ListViewDataSourceBase<TViewModel, TFilter>
        where TFilter : FilterBase
    {
        protected CustomListViewDataSourceBase(TFilter filter)
            : base(filter)
        {
        }

        protected override string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            // A null or empty PropertyName falls through to Identifier, which is returned as is,
            // even if it is null too.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return column.Identifier;
        }
    }
}
