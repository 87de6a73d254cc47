using System;
using System.Collections.Generic;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Common.Forms.ListView.Events
{
    /// <summary>
    /// The list view has made the columns of its rows' marked properties: the handler adds further (virtual) columns to
    /// <see cref="Columns"/>, which the list shows after them.
    /// </summary>
    public class ColumnsGeneratedEventArgs : EventArgs
    {
        public ColumnsGeneratedEventArgs(IList<ListViewColumn> columns)
        {
            Columns = columns;
        }

        public IList<ListViewColumn> Columns { get; }
    }
}
