using System;
using System.Collections;

namespace JalteVan.Data
{
	/// <summary>
	/// A single print object as a table of one row.
	/// </summary>
	internal class SimpleWrapper : IEnumerable
	{
		private readonly object mObject;

		public SimpleWrapper(object oObject)
		{
			mObject = oObject;
		}

		/// <summary>
		/// The type of the wrapped object, the element type of the table.
		/// </summary>
		public Type ElementType => mObject?.GetType() ?? typeof(object);

		public IEnumerator GetEnumerator()
		{
			yield return mObject;
		}
	}
}
