using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using evrilix.ListLabel22.DataProviders;
using JalteVan.DataProvider;
using JalteVan.TypeDescriptor;

namespace JalteVan.Data
{
	/// <summary>
	/// A table of the report data: one row per element of a collection, one column per simple field of the element
	/// type (dotted paths, see <see cref="cylatroTypeDescriptor"/>). A table built from a type only has its schema.
	/// </summary>
	internal class cylatroTable : ITable
	{
		private readonly cylatroDataProvider mProvider;
		private readonly IEnumerable mData;
		private readonly ReadOnlyCollection<cylatroPropertyDescriptor> mColumns;

		public cylatroTable(cylatroDataProvider oProvider, IEnumerable oData)
			: this(oProvider, oData.GetType(), oData is SimpleWrapper oWrapper ? oWrapper.ElementType : ElementTypeOf(oData.GetType()), oData)
		{
		}

		public cylatroTable(cylatroDataProvider oProvider, Type tCollection)
			: this(oProvider, tCollection, ElementTypeOf(tCollection), null)
		{
		}

		private cylatroTable(cylatroDataProvider oProvider, Type tCollection, Type tElement, IEnumerable oData)
		{
			mProvider = oProvider;
			mData = oData;
			tType = tCollection;
			tCollectionType = tElement;
			TableName = tElement.Name;
			mColumns = new ReadOnlyCollection<cylatroPropertyDescriptor>(cylatroTypeDescriptors.Instance[tElement].Properties.Where(o => o.IsSimple).ToList());
		}

		/// <summary>
		/// The type of the collection.
		/// </summary>
		public Type tType { get; }

		/// <summary>
		/// The type of its elements, one per row.
		/// </summary>
		public Type tCollectionType { get; }

		public string TableName { get; }

		public bool SupportsCount => true;

		public bool SupportsSorting => false;

		public bool SupportsAdvancedSorting => false;

		public bool SupportsFiltering => false;

		public int Count => mData?.Cast<object>().Count() ?? 0;

		public ReadOnlyCollection<string> SortDescriptions => new ReadOnlyCollection<string>(new string[0]);

		public ITableRow SchemaRow => new cylatroTableRow(this, null);

		public IEnumerable<ITableRow> Rows => (mData?.Cast<object>() ?? Enumerable.Empty<object>()).Select(o => (ITableRow)new cylatroTableRow(this, o));

		internal ReadOnlyCollection<cylatroPropertyDescriptor> ColumnDescriptors => mColumns;

		internal bool SkipImages => mProvider.SkipImages;

		/// <summary>
		/// The schema column of the field <paramref name="cColumnName"/>; unknown null.
		/// </summary>
		public cylatroTableColumn GetColumn(string cColumnName)
		{
			return SchemaRow.Columns.Cast<cylatroTableColumn>().FirstOrDefault(o => o.ColumnName == cColumnName);
		}

		private static Type ElementTypeOf(Type tCollection)
		{
			if (tCollection.IsArray)
			{
				return tCollection.GetElementType();
			}

			return (tCollection.IsGenericType && tCollection.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? new[] { tCollection } : tCollection.GetInterfaces())
				.Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				.Select(t => t.GetGenericArguments()[0])
				.FirstOrDefault() ?? typeof(object);
		}
	}
}
