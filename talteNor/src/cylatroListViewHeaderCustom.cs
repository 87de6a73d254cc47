/*
 * Maps one row of the pf_LVEinstellungen table onto the DBObjekt base, with seven columns: user,
 * list view id, host name, header id, size, sort and order. The typed accessors read and write
 * those columns through the base's get and set. Sort order is stored as 0, 1 or 2 and converted to
 * and from OrderBy.
 */
#define TRACE

using prireTec;

namespace talteNor
{
  /// <summary>
  /// Tabelle cylatroListViewHeaderCustom
  /// </summary>
  public class cylatroListViewHeaderCustom : DBObjekt
	{
		
		#region Konstruktor
		
		/// <summary>
		/// Konstruktor direkt mit Tabellen anlegen
		/// </summary>
		public cylatroListViewHeaderCustom() : base()
		{
      // The table name is set before the column definitions are added.
      this.Table = "pf_LVEinstellungen";
      Rows.Add(new DBSpalte("kBenutzer", "int32", 0, false, false, false));
      Rows.Add(new DBSpalte("nListViewID", "int32", 0, false, false, false));
      Rows.Add(new DBSpalte("cRechnername", "varchar", 255, false, false, false));
      Rows.Add(new DBSpalte("nHeaderID", "int8", 0, false, false, false));
      Rows.Add(new DBSpalte("nSize", "int32", 0, false, false, false));
      Rows.Add(new DBSpalte("nSort", "int8", 0, false, false, false));
      Rows.Add(new DBSpalte("nOrderBy", "int8", 0, false, false, false));
		}
		#endregion
		
		#region Set-/GetMethods++

    public void setHeaderID(int nHeaderID)
    {
      this.set("nHeaderID", nHeaderID);
    }

    public int getHeaderID()
    {
      return this.getInt("nHeaderID");
    }



    public int getSize()
    {
      return this.getInt("nSize");
    }

    public void setSize(int nSize)
    {
      this.set("nSize", nSize);
    }



    public int getSort()
    {
      return this.getInt("nSort");
    }

    public void setSort(int nSort)
    {
      this.set("nSort", nSort);
    }

    public OrderBy getOrderBy()
    {
      // Any value other than 0, 1 or 2 is read as SortierungNone.
      int nHelfer = this.getInt("nOrderBy");
      OrderBy oOrderBy = OrderBy.SortierungNone;

      switch (nHelfer)
      {
        case 0:
          oOrderBy = OrderBy.SortierungNone;
          break;
        case 1:
          oOrderBy = OrderBy.SortierungAufsteigend;
          break;
        case 2:
          oOrderBy = OrderBy.SortierungAbsteigend;
          break;
      }

      return oOrderBy;
    }

    public void setOrderBy(OrderBy nOrderBy)
    {
      // Any other OrderBy value leaves the stored column unchanged.
      switch (nOrderBy)
      {
        case OrderBy.SortierungNone:
          this.set("nOrderBy", 0);
          break;
        case OrderBy.SortierungAufsteigend:
          this.set("nOrderBy", 1);
          break;
        case OrderBy.SortierungAbsteigend:
          this.set("nOrderBy", 2);
          break;
      }
    }
		#endregion

    #region toString
    public override string ToString()
    {
      string sReturn = "";
      foreach (DBSpalte oSpalte in this.Rows)
      {
        // The name and value pairs are joined with no separator between columns.
        sReturn += oSpalte.getName() + ": " + oSpalte.getWert();
      }
      return sReturn;
    }
    #endregion

  }
}
