using evrilix.ListLabel22.DataProviders;
using lanvaFen.Reflection;

namespace JalteVan.Data
{
	/// <summary>
	/// A collection property of a table's elements, joining the table to the table of the collection's elements.
	/// </summary>
	internal class cylatroTableRelation : ITableRelation
	{
		public cylatroTableRelation(cylatroTable oParent, NamedPropertyInfo oProperty, cylatroTable oChild)
		{
			ParentTableName = oParent.TableName;
			ParentColumnName = oProperty.Name;
			ChildTableName = oChild.TableName;
			ChildColumnName = string.Empty;
			RelationName = ParentTableName + "." + oProperty.Name;
		}

		public string RelationName { get; }

		public string ParentTableName { get; }

		public string ParentColumnName { get; }

		public string ChildTableName { get; }

		public string ChildColumnName { get; }
	}
}
