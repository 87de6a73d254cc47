#define TRACE
using System;


namespace talteNor
{
	/// <summary>
	/// This class represents a basic item.  It contains a name and a wert.  This is the minimum that most
	/// components will require
	/// </summary>
	[Serializable()]
	public class BasicItem: System.ICloneable
	{
		/// <summary>
		/// name
		/// </summary>
		public string name;

		/// <summary>
		/// wert
		/// </summary>
		public string wert;

		/// <summary>
		/// basic constructor.
		/// </summary>
		public BasicItem()
		{
			name = "";
			wert = "";
		}

		/// <summary>
		/// constructor with paramter
		/// </summary>
		/// <param name="name"> name </param>
		/// <param name="wert"> wert </param>
		public BasicItem(string name, string wert)
		{
			this.name = name;
			this.wert = wert;
		}

		/// <summary>
		/// name
		/// </summary>
		public string Name
		{
			get{ return name; }
			set{ name = value;}
		}

		/// <summary>
		/// wert
		/// </summary>
		public string Wert
		{
			get{ return wert; }
			set{ wert = value;}
		}

		/// <summary>
		/// Return just the name of this item
		/// </summary>
		/// <returns>the name of this item</returns>
		public override string ToString()
		{
			// The item shows as its name in lists and combo boxes.
			return name;
		}

		/// <summary>
		/// A clone function.  This can be used directly by implementing the IClonable interface,
		/// called by the component, and accessed via Clone()
		/// </summary>
		/// <returns>a duplicate of this object</returns>
		public object Clone()
		{
			// MemberwiseClone makes a shallow copy; the two string fields are then shared.
			object obj = this.MemberwiseClone();
			return obj;
		}
	}
}
