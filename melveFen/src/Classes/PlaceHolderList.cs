/*
 * PlaceHolderList wraps a PlaceHolderListType built from an enum value or an int. It hands out
 * that type's placeholders, read once and then kept, through its own enumerator for foreach.
 * PlaceHolder parses a "Table.Field" string into a table name, a field name and a
 * "##TABLE.FIELD##" display token. The display token is the text that mail templates contain.
 * Resolving a placeholder's value goes through the PlaceHolderListType held in its internal oType.
 * That field is not set by the PlaceHolder constructors, so it must be assigned through TypIntern
 * before getReplaceTextByKey or Typ is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using prireTec.classes.solsaTec;

namespace melveFen.Classes
{
	/// <summary>
	///   Enthält Placeholder für Mailgenerierung 
	///   Erwartet cylatroMailtexte Typen Konstanten
	/// </summary>
	public class PlaceHolderList : IEnumerable
	{
		/// <summary>
		/// Holds every cylatroMailtexteTypes value, filled once by the static constructor before any
		/// instance is created.
		/// </summary>
		public static Array Types;

		static PlaceHolderList() {
			Types = Enum.GetValues(typeof(cylatroMailtexte.cylatroMailtexteTypes));
		}

		private List<PlaceHolder> _PlaceHolders;
		private PlaceHolderListType oType;

		public PlaceHolderList( cylatroMailtexte.cylatroMailtexteTypes eType )
		{
			SetType(new PlaceHolderListType(eType));
		}

		public PlaceHolderList( int kType )
		{
			SetType(new PlaceHolderListType(kType));
		}

		private void SetType(PlaceHolderListType c)
		{
			oType = c;
		}

		/// <summary>
		/// The non-generic interface method forwards to the typed GetEnumerator, so foreach over
		/// PlaceHolderList yields PlaceHolder items directly.
		/// </summary>
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		public PlaceHolderListEnumerator GetEnumerator( )
		{
			return new PlaceHolderListEnumerator(PlaceHolders);
		}


		public override String ToString( )
		{
			if (oType == null)
				return ( "" );
			// ToString yields the type's display text, which makes the list show readably when
			// bound to a list control.
			return ( oType.DisplayText );
		}



		#region Properties
		public List<PlaceHolder> PlaceHolders
		{
			get
			{
				// The list is read from oType on first access and kept, so later reads return the
				// same instance.
				if (null == _PlaceHolders)
					_PlaceHolders = oType != null ? oType.PlaceHolders : new List<PlaceHolder>();
				return ( _PlaceHolders );
			}
		}

		/// <summary>
		///   enthält den DB Typ Eintrag
		/// </summary>
		public int DBTyp
		{
			get
			{
				// Zero stands for "no type"; Typ below has no such guard and dereferences oType
				// directly.
				if (oType == null)
					return ( 0 );
				else
					return oType.DBTyp;
			}
		}

		/// <summary>
		///   enthält den Typ enum Eintrag
		/// </summary>
		public cylatroMailtexte.cylatroMailtexteTypes Typ
		{
			get
			{
				return oType.Typ;
			}
		}

		#endregion

		
	}


	/// <summary>
	///   PlaceHolders enumerator fürs foreach
	/// </summary>
	public class PlaceHolderListEnumerator : IEnumerator
	{
		private int position;
		private List<PlaceHolder> _PlaceHolders;
			
		public PlaceHolderListEnumerator( List<PlaceHolder> lPlaceHolder )
		{
			// Starting at -1 means MoveNext must be called once before Current points at the first
			// element.
			position = -1;
			_PlaceHolders = lPlaceHolder;
		}

		public Boolean MoveNext( )
		{
			position++;
			// Position keeps growing after the end, so MoveNext keeps returning false until Reset
			// sets it back to -1.
			return ( position < _PlaceHolders.Count );
		}


		public void Reset( )
		{
			position = -1;
		}

		// Properties
		object IEnumerator.Current
		{
			get
			{
				return ( Current );
			}
		}

		public PlaceHolder Current
		{
			get
			{
				// An out-of-range index, before the first MoveNext or past the end, is turned into
				// InvalidOperationException, as the IEnumerator contract expects for Current.
				try
				{
					return ( _PlaceHolders[position] );
				}
				catch (ArgumentOutOfRangeException)
				{
					throw new System.InvalidOperationException();
				}
			}
		}
	}


	public class PlaceHolder
	{
		private string _TableFieldName;
		private string _DisplayText;
		private string _DisplayTable;
		private string _FieldName;
		private string _TableNameInternal;

		private bool _visible;
		private bool _SQLAggregation;
		internal PlaceHolderListType oType;

		private bool _Virtual;
		private string _VirtualSelect;

		/// <summary>
		///   ein virtueles Feld Contructor
		/// </summary>
		/// <param name="cVirtualSelect">Name des Virtuellen Feldes</param>
		/// <param name="cTableFieldName">Name der Tabelle.Quellenfeldname</param>
		public PlaceHolder( String cVirtualSelect, String cTableFieldName ) : this(cTableFieldName)
		{
			this._Virtual = true;
			this._VirtualSelect = cVirtualSelect;
		}

		/// <summary>
		///   ein Standard Paramter Contructor
		/// </summary>
		/// <param name="cTableFieldName">Name der Tabelle.Quellenfeldname</param>
		public PlaceHolder( String cTableFieldName )
		{
			this._visible = true;
			this._TableFieldName = cTableFieldName;

			if (null == _TableFieldName)
				throw new NullReferenceException("Falsches PlaceHolder-Format = NULL!");

			if (cTableFieldName.Contains(".") == false)
				throw new FormatException("Falsches PlaceHolder-Format = Tabellenname.Feldname wird erwartet => XY.Z");


			// Only the first two parts are used: "a.b.c" yields table "a" and field "b". An empty
			// part, as in ".x" or "x.", fails the checks below.
			string[] kToken = cTableFieldName.Split('.');

			// Tabellenname
			this._TableNameInternal = kToken[0];
			if (_TableNameInternal == null || _TableNameInternal.Length == 0)
				throw new FormatException("Falsches PlaceHolder-Format = konnte TableName nicht erkennen!");
			// Feldname
			this._FieldName = kToken[1];
			if (_FieldName == null || _FieldName.Length == 0)
				throw new FormatException("Falsches PlaceHolder-Format = konnte Feldname nicht erkennen!");
			
			// The first character of each part is dropped and the result is upper-cased. For
			// example, "tKunde.cName" gives DisplayTable "Kunde" and DisplayText "##KUNDE.NAME##".
			// A one-character part leaves an empty segment.
			this._DisplayTable = kToken[0].Substring(1);
			this._DisplayText = "##" + kToken[0].Substring(1) + "." + kToken[1].Substring(1) + "##";
			this._DisplayText = this._DisplayText.ToUpper();

			// Fields whose name starts with virtualfield or virtualsql, in any letter case, are
			// marked invisible; the other constructor flags are left untouched.
			if (_FieldName.ToLower().StartsWith("virtualfield") || _FieldName.ToLower().StartsWith("virtualsql"))
				this._visible = false;
		}

		public override String ToString( )
		{
			return ( this.DisplayText );
		}


		public String getReplaceTextByKey( String cKey )
		{
			// The raw "Table.Field" string, not the display token, is what the type uses to look
			// up the value for the key.
			return oType.getReplaceValueByTableFieldAndKey(_TableFieldName, cKey);
		}

		#region Properties
		public String DisplayText
		{
			get
			{
				if (_DisplayText == null)
					return ( "" );
				else
					return ( _DisplayText );
			}
		}

		public String DisplayTable
		{
			get
			{
				if (_DisplayTable == null)
					return ( "" );
				else
					return ( _DisplayTable.ToUpper() );
			}
		}

		public bool Visible
		{
			get
			{
				return ( this._visible );
			}
		}

		public String TableFieldName
		{
			get
			{
				return ( _TableFieldName );
			}
		}

		public String TableNameInternal
		{
			get
			{
				if (_TableNameInternal == null)
					return ( "" );
				else
					return ( _TableNameInternal );
			}
		}

		/// <summary>
		///   gibtt den den internen Type zuück
		/// </summary>
		internal PlaceHolderListType TypIntern
		{
			get
			{
				return oType;
			}
			set
			{
				oType = value;
			}
		}

		/// <summary>
		///   gibtt den den Type enum Eintrag  zurück
		/// </summary>
		public cylatroMailtexte.cylatroMailtexteTypes Typ
		{
			get
			{
				return this.TypIntern.Typ;
			}
		}

		/// <summary>
		///   Flag für die Query Erstellung 
		/// </summary>
		public bool Virtual
		{
			get
			{
				return this._Virtual;
			}
			set
			{
				this._Virtual = value;
			}
		}
		/// <summary>
		///   Select für Virtuelles Field
		/// </summary>
		public string VirtualSelect
		{
			get
			{
				if (this._VirtualSelect == null)
					return ( "" );
				return this._VirtualSelect;
			}
			set
			{
				this._VirtualSelect = value;
			}
		}

		/// <summary>
		///   wenn PlaceHolder SQL-Aggregationen, Keys (CustomFields) oder anderes enthält wird der Replacer angepasst.
		/// </summary>
		public bool SQLAggregation
		{
			get
			{
				return _SQLAggregation;
			}
			set
			{
				_SQLAggregation = value;
			}
		}
		#endregion
	}
}
