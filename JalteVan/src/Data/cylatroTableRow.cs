using System.Collections.ObjectModel;
using System.Linq;
using evrilix.ListLabel22.DataProviders;
using JalteVan.DataProvider;

namespace JalteVan.Data
{
	/// <summary>
	/// One element of a table's collection with its field values; the schema row has no element and no values.
	/// </summary>
	internal class cylatroTableRow : ITableRow
	{
		public cylatroTableRow(cylatroTable oTable, object oObject)
		{
			Columns = new ReadOnlyCollection<ITableColumn>(oTable.ColumnDescriptors
				.Select(o => (ITableColumn)new cylatroTableColumn(o, oObject == null ? null : o.Evaluate<object>(oObject), oTable.SkipImages))
				.ToList());
		}

		public ReadOnlyCollection<ITableColumn> Columns { get; }
	}
}
