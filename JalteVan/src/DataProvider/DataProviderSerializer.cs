/*
 * Turns an IDataProvider into an XML string that records its capability flags, its tables (with
 * schema and data rows) and its relations. Serialize builds one root element from the
 * provider-wide flag plus a tables block and a relations block. SerializeTables and
 * SerializeRelations map each item through SerializeTable or SerializeRelation. Each table's
 * schema row and every data row go through SerializeDataRow, which emits one element per column
 * via SerializeColumn. Element and attribute names come from constants imported statically from
 * SerializableRelation and SerializableTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using evrilix.ListLabel22.DataProviders;
using JetBrains.Annotations;
using lanvaFen.Extensions;
using JalteVan.Data;
using JalteVan.Printer;
using static JalteVan.DataProvider.SerializableRelation;
using static JalteVan.DataProvider.SerializableTable;

namespace JalteVan.DataProvider
{
	internal class DataProviderSerializer
	{
		#region Methods
		
		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		public string Serialize([NotNull] IDataProvider provider)
		{
			// The tables block comes before the relations block. A relation only names its parent
			// and child tables and columns by string, so it carries no table content.
			var tRoot = new XElement(cROOT,
				new XElement(cSUPPORTS_ANY_BASE_TABLE, provider.SupportsAnyBaseTable),
				SerializeTables(provider.Tables),
				SerializeRelations(provider.Relations));

			// The whole document is built in memory before conversion, so every row of every table
			// is enumerated and held at once.
			return tRoot.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		private XElement SerializeRelations([NotNull] IEnumerable<ITableRelation> relations) =>
			new XElement(cRELATIONS,relations.Select(SerializeRelation));
		
		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		private XElement SerializeRelation([NotNull] ITableRelation relation) =>
			new XElement(cRELATION, 
				new XAttribute(cRELATION_NAME, relation.RelationName),
				new XElement(cPARENT_RELATION,
                    new XAttribute(cTHIS_TABLE_NAME,  relation.ParentTableName),
                    new XAttribute(cTHIS_TABLE_COLUMN, relation.ParentColumnName)),

				new XElement(cCHILD_RELATION,
                    new XAttribute(cTHIS_TABLE_NAME,  relation.ChildTableName),
					new XAttribute(cTHIS_TABLE_COLUMN, relation.ChildColumnName))
			 );	
	
		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		private XElement SerializeTables([NotNull] IEnumerable<ITable> tables) =>
			 new XElement(cTABLES, tables.Select(SerializeTable));
		
		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		private XElement SerializeTable([NotNull] ITable table)
		{
			// When sorting is not supported, table.SortDescriptions is never read. An empty
			// collection is substituted, so the sort-descriptions element is written with no
			// children.
			var tSortDescriptions = table.SupportsSorting ? table.SortDescriptions : new ReadOnlyCollection<String>(new String[]{});

			// The sorting element is filled from SupportsAdvancedSorting, while the
			// sort-description element is filled from SupportsSorting. Readers must keep that
			// mapping when pairing them back up.
			var result = new XElement(cTABLE, 
				new XAttribute(cTABLE_NAME, table.TableName),
				new XElement(cSUPPORTS_SORTING, table.SupportsAdvancedSorting),
				new XElement(cSUPPORTS_ROWCOUNT, table.SupportsCount),
				new XElement(cSUPPORTS_FILTER, table.SupportsFiltering),
				new XElement(cSUPPORTS_SORTDESCR, table.SupportsSorting),
				new XElement(cROW_COUNT, (table.SupportsCount ? table.Count : -1)),
				new XElement(cSORT_DESCRIPTIONS, from o in tSortDescriptions select new XElement(cSOURCE_COLUMN, o)),

                new XElement(cSCHEMAROW, SerializeDataRow(table.SchemaRow)),
                new XElement(cDATAROWS, from o in table.Rows select SerializeDataRow(o)));
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
        private XElement SerializeDataRow([NotNull] ITableRow row)
			=>  new XElement(cROW, new XElement(cCOLUMNS, from o in row.Columns select SerializeColumn(o)));				

		[MethodImpl(MethodImplOptions.NoInlining), NotNull]
		private XElement SerializeColumn([NotNull] ITableColumn column) =>
			new XElement(cCOLUMN,
						new XAttribute(cCOLUMN_NAME, column.ColumnName),
						new XAttribute(cDATA_TYPE, column.DataType.ToString()),
						new XAttribute(cFIELD_TYPE, column.FieldType.ToString()),
						column.Content);			
		#endregion
	}
}
