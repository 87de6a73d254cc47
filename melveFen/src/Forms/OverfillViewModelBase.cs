/*
 * Adds the Business object's overfill properties to a list view as extra virtual columns, one per
 * property name, each reading its value from the row's own Business.
 */
using melveFen.Forms;
using System.Linq;
using System.Collections.Generic;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer;

namespace melveFen.Forms;

public abstract class OverfillViewModelBase<TBusiness> : ViewModelBase<TBusiness>, IListViewOverfillColumns
    where TBusiness : IBusinessBase, IOverfillProxy
{
    protected OverfillViewModelBase(TBusiness business)
        : base(business)
    {
    }

    #region IListViewOverfillColumns Members

    public IEnumerable<ListViewColumn> GetOverfillColumns()
    {
        return Business.GetOverfillPropertyNames()
            .Select(name => ListViewColumn.CreateVirtual<object>(name, (object row) =>
            {
                // A null row casts to null and yields null, while a row of any other type makes
                // this cast throw InvalidCastException.
                var viewmodel = (OverfillViewModelBase<TBusiness>)row;
                if (viewmodel is null)
                    return null;

                return viewmodel.Business.GetValue(name);
            }));
    }

    #endregion
}
