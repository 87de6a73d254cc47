using System.Collections.Generic;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// A row that brings further columns besides its marked properties (the further columns of a user's own query);
    /// the list view shows them after the others.
    /// </summary>
    public interface IListViewOverfillColumns
    {
        IEnumerable<ListViewColumn> GetOverfillColumns();
    }
}
