using System;
using System.Drawing;
using evrilix.ListLabel22;
using evrilix.ListLabel22.DataProviders;
using JalteVan.TypeDescriptor;

namespace JalteVan.DataProvider
{
	/// <summary>
	/// One field of a row: its dotted name, type and value.
	/// </summary>
	internal class cylatroTableColumn : ITableColumn
	{
		/// <summary>
		/// The empty date of the database (30.12.1899); a date not after it holds no value.
		/// </summary>
		public static readonly DateTime dtBeginDerZeit = new DateTime(1899, 12, 30);

		public cylatroTableColumn(cylatroPropertyDescriptor oPropertyDescriptor, object oContent, bool bSkipImages)
		{
			PropertyDescriptor = oPropertyDescriptor;
			FieldType = FieldTypeOf(oPropertyDescriptor.PropertyType);
			// Images are left out of the output when the provider is told to skip them.
			Content = bSkipImages && FieldType == LlFieldType.Drawing ? null : oContent;
		}

		public cylatroPropertyDescriptor PropertyDescriptor { get; }

		public string ColumnName => PropertyDescriptor.DisplayName;

		public Type DataType => PropertyDescriptor.PropertyType;

		public LlFieldType FieldType { get; }

		public object Content { get; }

		private static LlFieldType FieldTypeOf(Type tType)
		{
			tType = Nullable.GetUnderlyingType(tType) ?? tType;
			if (tType == typeof(bool))
				return LlFieldType.Boolean;
			if (tType == typeof(DateTime))
				return LlFieldType.Date;
			if (tType == typeof(byte[]) || typeof(Image).IsAssignableFrom(tType))
				return LlFieldType.Drawing;
			if (tType.IsPrimitive || tType == typeof(decimal))
				return LlFieldType.Numeric;
			return LlFieldType.Text;
		}
	}
}
