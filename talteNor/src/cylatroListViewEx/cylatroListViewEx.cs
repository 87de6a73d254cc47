/*
 * Extends the WinForms ListView so that its columns, filters, colours and summary line can be
 * turned into the parts of an SQL query, which are handed to oSQLHandler. The parts are SELECT,
 * JOIN, WHERE, HAVING, GROUP BY, ORDER BY and TOP. Headers move from lAvailableHeaders into
 * lEnabledHeaders, where they are sorted by their Sort index and shown as ColumnHeaders; the Sort
 * index also keys colour mappings and lookups. Filters are registered together with their controls
 * so that each control can call back into this list. Headers must be set before colours, because
 * validateColors throws when no header is enabled, and summaries need oSummaryControl set first.
 */
using mellaRel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using prireTec;
using System.Drawing;

namespace talteNor.cylatroListViewEx
{
	public partial class cylatroListViewEx : ListView
	{
		/// <summary>Die Rechte des angemeldeten Benutzers an den Listen (siehe <see cref="ListviewRights"/>).</summary>
		public static ListviewRights listviewRights
		{
			get => ListviewRights.Aktuell;
			set => ListviewRights.Aktuell = value;
		}

		/*############################################################
		 *  GetSQLMethods
		 */
		private string getSQLSelect()
		{
			string cRetSQL = this.getAllSQLPK();

			// Member auf alle EnabledHeader
			foreach (cylatroListViewExHeader o in lEnabledHeaders)
			{
				if (!this.lSQLPK.Contains(o.SQL))
				{
					if (!string.IsNullOrEmpty(cRetSQL)) { cRetSQL += ", "; }
					cRetSQL += o.SQL;
				}
			}
			// Auf das Join von allen Filtern, die nicht als EnabledHeader angezeigt werden
			foreach (cylatroListViewExSQLOverfillMember o in this.lOverFillMember)
			{
				if (!o.PK)
				{
					bool bIsEnabled = false;
					if (o.HeaderID > 0)
					{
						foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
						{
							if (oHeader.HeaderID == o.HeaderID)
							{
								bIsEnabled = true;
								break;
							}
						}
					}
					if (!bIsEnabled)
					{
						if(!string.IsNullOrEmpty(cRetSQL)) { cRetSQL += ", "; }
						cRetSQL += o.SQL;
					}
				}
			}
			// Die in den Farben angegebenen Spalten, die nicht im Grid angezeigt werden
			if (this.lEnabledColors != null)
			{
				foreach (cylatroListViewExColor o in this.lEnabledColors)
				{
					if (o.DataBaseMode)
					{
						cRetSQL += ',' + o.SQLSelect;
					}
				}
			}
			return cRetSQL;
		}
		/// <summary>
		/// Without overfill objects this joins lSQLPK with ", ", so ["a.ID","b.Nr"] gives "a.ID,
		/// b.Nr". With overfill objects it lists only the key members whose HeaderID matches no
		/// enabled header, and may return an empty string.
		/// </summary>
		private string getAllSQLPK()
		{
			string retSQL = "";
			if (!this.bOverFillObjectActive)
			{
				int nCount = 0;
				foreach (string o in this.lSQLPK)
				{
					if (nCount > 0) { retSQL += ", "; }
					retSQL += o;
					nCount++;
				}
			}
			else
			{
				// Auf alle PKs am Overfill-Member
				foreach (cylatroListViewExSQLOverfillMember o in this.lOverFillMember)
				{
					if (o.PK)
					{
						bool bIsEnabled = false;
						if (o.HeaderID > 0)
						{
							foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
							{
								if(oHeader.HeaderID == o.HeaderID)
								{
									bIsEnabled = true;
									break;
								}
							}
						}
						if (!bIsEnabled)
						{
							if (!string.IsNullOrEmpty(retSQL)) { retSQL += ", "; }
							retSQL += o.SQL;
						}
					}
				}
			}
			return retSQL;
		}
		/// <summary>
		/// Concatenates the JOIN text of every database-mode filter with no separator between them,
		/// so each filter's getSQLJoin must bring its own leading space. With no filters an empty
		/// join is still passed on, which clears any join set earlier.
		/// </summary>
		private void setSQLJoin()
		{
			string retSQLJoin = "";
			if (this.lFilters.Count > 0)
			{
				foreach (cylatroListViewExFilter oFilter in lFilters)
				{
					if (oFilter.DataBaseMode)
					{
						retSQLJoin += oFilter.getSQLJoin();
					}
				}
			}
			this.oSQLHandler.setJoinSQL(retSQLJoin);
		}
		public string getSQLWhere()
		{
			return this.oSQLHandler.cWhereSQL;
		}
		/// <summary>
		/// Wraps each non-empty filter condition in parentheses and joins them with AND when
		/// bVerundeFilter is set, otherwise with OR; "a=1" and "b=2" become "(a=1) AND (b=2)".
		/// Filters that return an empty string are skipped, so they add no stray operator.
		/// </summary>
		private void setSQLWhere()
		{
			string retSQLWhere = "";

			if (this.lFilters.Count > 0)
			{
				foreach (cylatroListViewExFilter oFilter in this.lFilters)
				{
					if (oFilter.DataBaseMode)
					{
						string FilterSQLWhere = oFilter.getSQLWhere();
						if (FilterSQLWhere.Length > 0)
						{
							if (!string.IsNullOrEmpty(retSQLWhere))
							{
								if (bVerundeFilter)
								{
									retSQLWhere += " AND ";
								}
								else
								{
									retSQLWhere += " OR ";
								}
							}
							retSQLWhere += "(" + FilterSQLWhere + ")";
						}
					}
				}
			}
			this.oSQLHandler.setWhereSQL(retSQLWhere);
		}
		/// <summary>
		/// Unlike WHERE, HAVING conditions are always joined with AND, whatever bVerundeFilter
		/// says.
		/// </summary>
		private void setSQLHaving()
		{
			string retSQLHaving = "";
			int nCount = 0;
			if (this.lFilters.Count > 0)
			{
				foreach (cylatroListViewExFilter oFilter in this.lFilters)
				{
					if (oFilter.DataBaseMode)
					{
						string FilterSQLHaving = oFilter.getSQLHaving();
						if (FilterSQLHaving.Length > 0)
						{
							if (nCount > 0)
							{
								retSQLHaving += " AND ";
							}
							retSQLHaving += "(" + FilterSQLHaving + ")";
							nCount++;
						}
					}
				}
			}
			this.oSQLHandler.setHavingSQL(retSQLHaving);
		}
		/// <summary>
		/// Takes the limit from the first database-mode filter that returns a positive value and
		/// ignores the rest. When no filter has one, the handler's current limit is left as it was.
		/// </summary>
		public void setSQLTopLimit()
		{
			if (this.lFilters.Count > 0)
			{
				foreach (cylatroListViewExFilter oFilter in this.lFilters)
				{
					if (oFilter.DataBaseMode)
					{
						int nTopLimit = oFilter.getSQLTopLimit();
						if (nTopLimit > 0)
						{
							this.oSQLHandler.setTopLimit(nTopLimit);
							break;
						}
					}
				}
			}
		}
		public void setSQLTopLimit(int nAnzahl)
		{
			oSQLHandler.setTopLimit(nAnzahl);
		}
		/// <summary>
		/// Most rows a database-mode list loads (TOP n); 0 sets no limit.
		/// </summary>
		public int TopConstraintForSqlMode
		{
			get { return nTopConstraintForSqlMode; }
			// A value of 0 or below is stored but not passed on, so a limit set earlier stays in
			// force in oSQLHandler.
			set
			{
				nTopConstraintForSqlMode = value;
				if (value > 0)
					setSQLTopLimit(value);
			}
		}
		private int nTopConstraintForSqlMode;
		public void setSQLOrderBy()
		{
			this.oSQLHandler.setOrderBySQL(getSQLOrderBy());
		}
		/// <summary>
		/// A custom GROUP BY, once set, takes priority over the one computed from headers; passing
		/// an empty string to the overload switches back to the computed one.
		/// </summary>
		public void setSQLGroupBy()
		{
			if (!string.IsNullOrEmpty(this.cSQLGroupByCustom))
			{
				this.oSQLHandler.setGroupBySQL(this.cSQLGroupByCustom);
			}
			else
			{
				this.oSQLHandler.setGroupBySQL(getSQLGroupBy());
			}
		}
		public void setSQLGroupBy(string cSQLGroupBy)
		{
			this.cSQLGroupByCustom = cSQLGroupBy;
			setSQLGroupBy();
		}
		/// <summary>
		/// Check boxes are cleared before the new frame is set. A non-empty frame switches the list
		/// into database mode, while an empty one leaves the current mode unchanged.
		/// </summary>
		private void setSQLFrame(string cSQL)
		{
			ClearCylatroCheckBoxes();
			this.oSQLHandler.setFrameSQL(cSQL);
			if (!string.IsNullOrEmpty(cSQL))
			{
				this.bDataBaseMode = true;
			}
		}
		public string getFrameSQL()
		{
			return oSQLHandler.getFrameSQL();
		}
		/// <summary>
		/// Any header with a non-empty SQLOrderBy decides the order, in header order. Only when
		/// none has one do the keys serve instead. With OuterOrderBy, table prefixes are dropped
		/// ("t.ID" becomes "ID", "ID" stays) or the overfill member's SQLOuterOrderBy is used, so
		/// the clause fits a query that wraps the inner one.
		/// </summary>
		private string getSQLOrderBy(bool OuterOrderBy = false)
		{
			string retSQLOrderBy = "";
			string cOrderBy = "";
			// Zuerst innerhalb der Header schauen, ob einer sortiert wird
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				if (!string.IsNullOrEmpty(oHeader.SQLOrderBy))
				{
					if (!string.IsNullOrEmpty(retSQLOrderBy))
					{
						retSQLOrderBy = string.Format("{0}, {1}", retSQLOrderBy, oHeader.SQLOrderBy);
					}
					else
					{
						retSQLOrderBy = oHeader.SQLOrderBy;
					}
				}
			}
			// Wenn kein Header sortiert wird, die PK nehmen
			if (string.IsNullOrEmpty(retSQLOrderBy))
			{
				if (!this.bOverFillObjectActive)
				{
					foreach (string cOrder in this.lSQLPK)
					{
						if (OuterOrderBy)
						{
							cOrderBy = cOrder.IndexOf('.') > -1 ? cOrder.Substring(cOrder.IndexOf('.') + 1, cOrder.Length - cOrder.IndexOf('.') - 1) : cOrder;
						}
						else
						{
							cOrderBy = cOrder;
						}
						if (string.IsNullOrEmpty(retSQLOrderBy))
						{
							retSQLOrderBy = cOrderBy;
						}
						else
						{
							// The "{1}, {0}" format appends the new key after the existing ones:
							// "a.ID" then "a.Nr" gives "a.ID, a.Nr".
							retSQLOrderBy = string.Format("{1}, {0}", cOrderBy, retSQLOrderBy);
						}
					}
				}
				else
				{
					foreach (cylatroListViewExSQLOverfillMember o in this.lOverFillMember)
					{
						if (o.PK)
						{
							if (OuterOrderBy)
							{
								cOrderBy = o.SQLOuterOrderBy;
							}
							else
							{
								cOrderBy = o.SQLOrderBy;
							}
							if (string.IsNullOrEmpty(retSQLOrderBy))
							{
								retSQLOrderBy = cOrderBy;
							}
							else
							{
								retSQLOrderBy = string.Format("{1}, {0}", cOrderBy, retSQLOrderBy);
							}
						}
					}
				}
			}
			return retSQLOrderBy;
		}
        /// <summary>
        /// Returns a readable description of the sorting rather than SQL, built from each sorted
        /// header's display name and its German direction text, for example "Name Aufsteigend,
        /// Preis Absteigend". Unsorted headers are left out.
        /// </summary>
        public string GetSqlOrderBy()
        {
            string cOrderBy = "";

            foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
            {
                if (oHeader.orderBy != OrderBy.SortierungNone)
                {
                    if (!string.IsNullOrWhiteSpace(cOrderBy))
                        cOrderBy += ", ";
                    cOrderBy += oHeader.cCustomName;

                    switch (oHeader.orderBy)
                    {
                        case OrderBy.SortierungAbsteigend:
                            cOrderBy += " Absteigend";
                            break;
                        case OrderBy.SortierungAufsteigend:
                            cOrderBy += " Aufsteigend";
                            break;
                        case OrderBy.SortierungLaengeAbsteigend:
                            cOrderBy += " Absteigend nach Länge";
                            break;
                        case OrderBy.SortierungLaengeAufsteigend:
                            cOrderBy += " Aufsteigend nach Länge";
                            break;
                    }
                }
            }
            return cOrderBy;
        }
		private string getOuterOrderBy()
		{
			return this.getSQLOrderBy(true);
		}
		/// <summary>
		/// Gibt true zurück, wenn auch nur eine Spalte eine SQL-Aggregation melden
		/// </summary>
		private bool SqlAggregationActive
		{
			get
			{
				foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
				{
					if (oHeader.SqlAggregation == true)
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Starts with the key columns, or, in overfill mode, with key members that have SQL plus
		/// the SQLGroubBy of other members. Members bound to an enabled header are skipped there,
		/// since that header's own SQLGroupBy follows. Each header's and then each colour's
		/// SQLGroupBy is then appended, so every non-aggregated selected column can appear in GROUP
		/// BY.
		/// </summary>
		private string getSQLGroupBy()
		{
			string retSQLGroupBy = "";
			if (!this.bOverFillObjectActive)
			{
				retSQLGroupBy = this.getAllSQLPK();
			}
			else
			{
				// Auf alle PKs am Overfill-Member
				foreach (cylatroListViewExSQLOverfillMember o in this.lOverFillMember)
				{
					if (o.PK && !string.IsNullOrEmpty(o.SQL))
					{
						if (!string.IsNullOrEmpty(retSQLGroupBy)) { retSQLGroupBy += ", "; }
						retSQLGroupBy += o.SQL;
					}
					else if (o.HeaderID > 0)
					{
						bool isEnabled = false;
						foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
						{
							if (oHeader.HeaderID == o.HeaderID)
							{
								isEnabled = true;
								break;
							}
						}
						if (!isEnabled && !string.IsNullOrEmpty(o.SQLGroubBy))
						{
							if (!string.IsNullOrEmpty(retSQLGroupBy))
							{
								retSQLGroupBy += ", ";
							}
							retSQLGroupBy += o.SQLGroubBy;
						}
					}
					else if (!string.IsNullOrEmpty(o.SQLGroubBy))
					{
						if (!string.IsNullOrEmpty(retSQLGroupBy))
						{
							retSQLGroupBy += ", ";
						}
						retSQLGroupBy += o.SQLGroubBy;
					}
				}
			}
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				if (!string.IsNullOrEmpty(oHeader.SQLGroupBy))
				{
					if (string.IsNullOrEmpty(retSQLGroupBy))
					{
						retSQLGroupBy = oHeader.SQLGroupBy;
					}
					else
					{
						retSQLGroupBy = string.Format("{0}, {1}", retSQLGroupBy, oHeader.SQLGroupBy);
					}
				}
			}
			// Jede Farbe nehmen, die einfach sortierbar ist
			foreach (cylatroListViewExColor o in this.lEnabledColors)
			{
				if (!string.IsNullOrEmpty(o.SQLGroupBy))
				{
					if (string.IsNullOrEmpty(retSQLGroupBy))
					{
						retSQLGroupBy = o.SQLGroupBy;
					}
					else
					{
						retSQLGroupBy = string.Format("{0}, {1}", retSQLGroupBy, o.SQLGroupBy);
					}
				}
			}

			return retSQLGroupBy;
		}
		/// <summary>
		/// After the handler takes a fixed ORDER BY, header clicks are turned off so that user
		/// sorting cannot replace it.
		/// </summary>
		public void OverrideOrderBy(string cOrderBy)
		{
			this.oSQLHandler.OverrideOrderBy(cOrderBy);
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				oHeader.Clickable = false;
			}
		}

		public void setTempTable(string cTempTable)
		{
			this.oSQLHandler.SetTempTable(cTempTable);
		}

		public void setJoin(string cJoinSQL)
		{
			this.oSQLHandler.setJoinSQL(cJoinSQL);
		}

		/// <summary>
		/// Soll ermitteln, ob sich das cylatroListView Elemente über den Controls legt
		/// </summary>
		public bool ContainsOverlayingControls
		{
			get
			{
				// Any header with control mapping, or the check-box column, means controls may lie
				// over the list.
				foreach (cylatroListViewExHeader header in lEnabledHeaders)
				{
					if (header.ControlMappingActive)
					{
						return true;
					}
				}
				return CYLATROCheckBoxes;
			}
		}
		/// <summary>
		/// Initialisiert die Header. Der Aufruf holt sich die Daten aus der Datenbank, wenn die ListViewID vorhanden ist, sonst stellt er die verfügbaren Header mit Standardsortierung und Standardbreite dar
		/// </summary>
		public void setListViewHeader(List<cylatroListViewExHeader> lHeader)
		{
			// The caller's list object is kept, not copied, so inserting the check-box header also
			// changes the list the caller passed in.
			lAvailableHeaders = lHeader;
			// The check-box column is a pseudo header with ID 9999 that selects an empty string;
			// checking index 0 keeps it from being inserted twice on repeated calls.
			if (bCYLATROCheckBoxes && lAvailableHeaders[0].HeaderID != 9999)
			{
				cylatroListViewExHeader oHeader = new cylatroListViewExHeader(9999, 0, "", "'' AS cylatroCheckBox");
				oHeader.Size = 22;
				oHeader.Clickable = false;
				oHeader.Removable = false;
				oHeader.Sortable = false;
				lAvailableHeaders.Insert(0, oHeader);
			}
			// This order matters: headers are validated, then chosen, then sorted with Initial so
			// that InitialSort is recorded, then turned into columns, and only then are sort icons
			// and colour mappings built, because both use the final Sort indexes.
			this.validateHeaders();
			this.generateEnabledHeaders();
			this.sortEnabledHeaders(true);
			this.showHeaders();
			this.refreshOrderBy();
			this.buildColorMappings();
		}
		/// <summary>
		/// Throws on duplicate Member names; headers that name no member (a description ending in a
		/// dot, as the category details give) may stand side by side. For NText headers on a plain
		/// table column, the real type is looked up in AlignmentInfo and replaces NText.
		/// </summary>
		private void validateHeaders()
		{
			List<string> Members = new List<string>();
			List<string> Tables = new List<string>();
			// Headers with an empty Member are not checked for duplicates, so any number of them
			// may coexist, while a second non-empty Member throws. Tables named "TotalerOverkill"
			// are not collected for the type lookup below.
			foreach (cylatroListViewExHeader oHeader in lAvailableHeaders)
			{
				if (oHeader.Member.Length > 0 && Members.Contains(oHeader.Member))
				{
					throw new cylatroListViewExConfigurationException(string.Format("{1}: Der Member {0} kommt schon in einem anderen Header vor", oHeader.Member, this.Name));
				}
				Members.Add(oHeader.Member);
				if (!Tables.Contains(oHeader.Table) && oHeader.Table != "TotalerOverkill")
				{
					Tables.Add(oHeader.Table);
				}

			}
			bool oHeaderFound;
			foreach (string cTable in Tables)
			{
				oHeaderFound = false;
				foreach (cylatroListViewExHeader oHeader in this.lAvailableHeaders)
				{
					oHeaderFound = false;
					if (oHeader.Table == cTable && oHeader.SQLDbType == SqlDbType.NText)
					{
						// Only a plain column on a plain table is looked up; members with brackets
						// or dots and table text with line breaks are expressions that
						// AlignmentInfo cannot describe.
						if (!(oHeader.Member.Contains("(") || oHeader.Member.Contains(".") || cTable.Contains("\r\n")))
						{
							string table = cTable;
							Func<DataRow, bool> whereClause = (dr) => {
								return string.Equals((string)dr["TableName"], table,
									StringComparison.CurrentCultureIgnoreCase);
							};

							foreach (DataRow oRow in cylatroListViewExTinyDataSet.AlignmentInfo.Rows.Cast<DataRow>().Where(whereClause)) {
								if (oRow["Name"].ToString() == oHeader.Member)
								{
									// Matches the stored DataType name to a SqlDbType member
									// ignoring case, so "int" maps to SqlDbType.Int; when nothing
									// matches, the header stays NText.
									foreach (SqlDbType oSQLDbType in Enum.GetValues(typeof(SqlDbType)))
									{
										if (oSQLDbType.ToString().ToUpper() == oRow["DataType"].ToString().ToUpper())
										{
											oHeader.SQLDbType = oSQLDbType;
											oHeaderFound = true;
											break;
										}
									}
								}
								if (oHeaderFound)
								{
									break;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Stellt die Header dar, je nach Enabled/ Disabled und Positition
		/// </summary>
		private void showHeaders()
		{
			// Columns are built from lEnabledHeaders alone, so hidden available headers get no
			// column. Each header is kept in Tag so that events can find it from the ColumnHeader.
			this.Columns.Clear();
			SmallImageList.Images.Clear();
			SmallImageList.ImageSize = new System.Drawing.Size(nHeaderImageWidth, nHeaderImageHeight);
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				System.Windows.Forms.ColumnHeader oColumnHeader = new ColumnHeader();
				oColumnHeader.Width = oHeader.Size;
				oColumnHeader.Text = oHeader.cCustomName;
				oColumnHeader.DisplayIndex = oHeader.Sort;
				oColumnHeader.TextAlign = HorizontalAlignment.Left;
				oColumnHeader.Tag = oHeader;
				if (oHeader.Image != null)
				{
					this.SmallImageList.Images.Add(oHeader.Image);
					// The image just added is the last one, so its index is Count - 1; headers
					// without an image keep the default ImageIndex.
					oColumnHeader.ImageIndex = SmallImageList.Images.Count - 1;
				}
				this.Columns.Add(oColumnHeader);
			}
		}
		/// <summary>
		/// Row-wide colours (HeaderID 0) go under key -1, and colours bound to a shown header go
		/// under that header's Sort index. A colour whose header is not shown still gets an empty
		/// entry keyed by its HeaderID. Editable headers then also get the editable-cell
		/// background.
		/// </summary>
		private void buildColorMappings()
		{
			this.oSQLHandler.clearColorMapping();
			foreach (cylatroListViewExColor oColor in this.lEnabledColors)
			{
				if (oColor.HeaderID == 0)
				{
					this.oSQLHandler.addColorMapping(-1, oColor.lSubColors);
				}
				else
				{
					bool headerFound = false;
					foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
					{
						if (oColor.HeaderID == oHeader.HeaderID)
						{
							this.oSQLHandler.addColorMapping(oHeader.Sort, oColor.lSubColors);
							headerFound = true;
						}
					}
					if (!headerFound)
					{
						this.oSQLHandler.addColorMapping(oColor.HeaderID, new List<cylatroListViewExSubColorObject>());
					}
				}
			}
			foreach (cylatroListViewExHeader header in this.lEnabledHeaders)
			{
				if (header.Editable)
				{
					this.oSQLHandler.addBackgroundColorMapping(header.Sort, this.cEditableCellColor);
				}
			}
		}
		private void drawSettingsColumn()
		{

		}
		/// <summary>
		/// Stellt sicher, dass die lEnabledHeader nach dem Sort-Index geordnet sind
		/// </summary>
		private void sortEnabledHeaders(bool Initial = false)
		{
			// This is a selection sort on Sort. With the strict comparison, the earlier header
			// wins a tie, and the headers are then renumbered from 0. Sort values 5, 2 and 9 come
			// out in the order 2, 5, 9 and are renumbered 0, 1, 2.
			List<cylatroListViewExHeader> lNewHeader = new List<cylatroListViewExHeader>();
			int Count = lEnabledHeaders.Count;
			for (int i = 0; i < Count; i++)
			{
				int nACt = 999999999;
				int nACtIndex = -1;
				for (int j = 0; j < lEnabledHeaders.Count; j++)
				{
					if (nACt > lEnabledHeaders[j].Sort)
					{
						nACt = lEnabledHeaders[j].Sort;
						nACtIndex = j;
					}
				}
				cylatroListViewExHeader oHeader = lEnabledHeaders[nACtIndex];
				lEnabledHeaders.RemoveAt(nACtIndex);
				oHeader.Sort = i;
				lNewHeader.Add(oHeader);
			}
			lEnabledHeaders.Clear();
			lEnabledHeaders.AddRange(lNewHeader);
			int count = 0;
			foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
			{
				oHeader.Sort = count;
				// Only the first sort after loading records InitialSort, which
				// ResetHeaderSortToInitialValues later goes back to.
				if (Initial)
				{
					oHeader.InitialSort = oHeader.Sort;
				}
				count++;
			}
		}
		/// <summary>
		/// Initialisiert die Enabled-Header
		/// </summary>
		public void generateEnabledHeaders()
		{
			lEnabledHeaders = new List<cylatroListViewExHeader>();
			// A positive ListViewID loads the user's saved header layout. The check-box header is
			// added when the saved layout lacks it as its first entry, as long as the layout is
			// not empty.
			if (this.ListViewID > 0)
			{
				lEnabledHeaders = cylatroListViewExTinyDataSet.GetCustomHeaderFromDB(nListViewID, lAvailableHeaders);

				if (bCYLATROCheckBoxes && lEnabledHeaders.Count > 0 && lEnabledHeaders[0].HeaderID != 9999)
				{
					cylatroListViewExHeader oHeader = new cylatroListViewExHeader(9999, 0, "", "'' AS cylatroCheckBox");
					oHeader.Size = 22;
					oHeader.Clickable = false;
					oHeader.Removable = false;
					oHeader.Sortable = false;
					lEnabledHeaders.Insert(0, oHeader);
				}
			}
			// With no ID, or no saved layout, each StdVisible header is copied, so changes to
			// enabled headers do not touch the available ones. Duplicate HeaderIDs are detected
			// only on this path and throw.
			if (lEnabledHeaders.Count == 0)
			{
				List<int> nHeaderIDs = new List<int>();
				foreach (cylatroListViewExHeader oHeader in lAvailableHeaders)
				{
					if (!nHeaderIDs.Contains(oHeader.HeaderID))
					{
						nHeaderIDs.Add(oHeader.HeaderID);
					}
					else
					{
						throw new cylatroListViewExConfigurationException("Die HeaderID " + oHeader.HeaderID + " ist schon vergeben.");
					}
					if (oHeader.StdVisible)
					{
						cylatroListViewExHeader oLocalHeader = new cylatroListViewExHeader();
						oLocalHeader.cylatroIClonable(oHeader);
						lEnabledHeaders.Add(oLocalHeader);
					}
				}
			}
		}
		/// <summary>
		/// Every header's order is reset; the last header with a standard order decides the sort
		/// icon. Without one, the first real column sorts ascending, skipping the checkbox column
		/// at index 0.
		/// </summary>
		/// <summary>
		/// Takes every header's sort order back, so the list shows its rows in the order of its data objects again.
		/// </summary>
		public void ResetSorting()
		{
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				oHeader.orderBy = OrderBy.SortierungNone;
			}
		}

		/// <summary>
		/// Every header's current order is reset to its StdOrderBy, and the last header that has
		/// one gives the column for the sort icon. Without any, the first column sorts ascending,
		/// or the second when index 0 holds the check-box column.
		/// </summary>
		private void refreshOrderBy()
		{
			bool userSortierungFound = false;
			int nOrderHeader = -1;
			// Wird ein Header direkt aufsteigend sortiert?
			foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
			{
				oHeader.orderBy = OrderBy.SortierungNone;
				if (oHeader.StdOrderBy != OrderBy.SortierungNone)
				{
					oHeader.orderBy = oHeader.StdOrderBy;
					nOrderHeader = oHeader.Sort;
					userSortierungFound = true;
				}
			}
			if (!userSortierungFound && this.lEnabledHeaders.Count > 0 && !this.CYLATROCheckBoxes)
			{
				this.lEnabledHeaders[0].orderBy = OrderBy.SortierungAufsteigend;
				nOrderHeader = this.lEnabledHeaders[0].Sort;
			}
			else if (!userSortierungFound && this.lEnabledHeaders.Count > 1 && CYLATROCheckBoxes)
			{
				this.lEnabledHeaders[1].orderBy = OrderBy.SortierungAufsteigend;
				nOrderHeader = this.lEnabledHeaders[1].Sort;
			}
			SetSortIcons(this, ref PreviouslySortedColumn, nOrderHeader);
		}
		/// <summary>
		/// Lookups by name or ID return -1 when nothing matches; the index versions return Sort,
		/// the header's display position.
		/// </summary>
		public int GetHeaderID(string cName)
		{
			foreach (cylatroListViewExHeader header in lEnabledHeaders)
			{
				if (header.Name == cName)
				{
					return header.HeaderID;
				}
			}
			return -1;
		}
		public int getHeaderIndex(string cName)
		{
			foreach (cylatroListViewExHeader header in lEnabledHeaders)
			{
				if (header.Name == cName)
				{
					return header.Sort;
				}
			}
			return -1;
		}
		public int getHeaderIndex(int nHeaderID)
		{
			foreach (cylatroListViewExHeader header in lEnabledHeaders)
			{
				if (header.HeaderID == nHeaderID)
				{
					return header.Sort;
				}
			}
			return -1;
		}
		public cylatroListViewExHeader GetHeaderByID(int nHeaderID)
		{
			foreach (cylatroListViewExHeader header in lEnabledHeaders)
			{
				if (header.HeaderID == nHeaderID)
				{
					return header;
				}
			}
			return null;
		}
		/// <summary>
		/// When no header has that index, this returns a new empty header, not null.
		/// </summary>
		public cylatroListViewExHeader GetHeaderByIndex(int nIndex)
		{
			foreach (cylatroListViewExHeader header in lEnabledHeaders)
			{
				if (header.Sort == nIndex)
				{
					return header;
				}
			}
			return new cylatroListViewExHeader();
		}
		public List<cylatroListViewExHeader> getAvailableHeader()
		{
			return lAvailableHeaders;
		}
		public List<cylatroListViewExHeader> getEnabledHeader()
		{
			return lEnabledHeaders;
		}
		/// <summary>
		/// Headers that were never enabled at load have InitialSort -1 and get 99999, so they sort
		/// after all the others.
		/// </summary>
		private void ResetHeaderSortToInitialValues()
		{
			foreach (cylatroListViewExHeader header in lAvailableHeaders)
			{
				if (header.InitialSort > -1)
				{
					header.Sort = header.InitialSort;
				}
				else
				{
					header.Sort = 99999;
				}
			}
		}

		public void SetHeaderToManualEdit(int nHeaderID)
		{
			this.lHeaderManuellerEdit.Add(nHeaderID);
		}
		public void ResetHeaderManualEdit()
		{
			this.lHeaderManuellerEdit = new List<int>();
		}
		/// <summary>
		/// Initialisiert die Enabled-Summaries
		/// </summary>
		private void generateEnabledSummaries()
		{
			if (oSummaryControl == null)
			{
				throw new cylatroListViewExConfigurationException("Das SummaryControl war null. Kannste mir erklären, wie ich jetzt die Summary anzeigen soll? Geh und spiel mit was Giftigem!");
			}
			this.lEnabledSummaries.Clear();

			List<int> nSummaryIDs = this.getSummariesFromDB();
			if (nSummaryIDs.Count > 0)
			{
				foreach (cylatroListViewExSummary oSummary in lAvailableSummaries)
				{
					if (nSummaryIDs.Contains(oSummary.SummaryID))
					{
						this.lEnabledSummaries.Add(oSummary);
					}
				}
			}
			else
			{
				foreach (cylatroListViewExSummary oSummary in lAvailableSummaries)
				{
					if (oSummary.StdVisible)
					{
						this.lEnabledSummaries.Add(oSummary);
					}
				}
			}
		}
		private List<int> getSummariesFromDB()
		{
			return cylatroListViewExTinyDataSet.GetSummariesFromDB(this.ListViewID);
		}
		public void setListViewSummaries(List<cylatroListViewExSummary> lSummary)
		{
			this.lAvailableSummaries = lSummary;
			this.generateEnabledSummaries();
			this.setSummary();
		}
		/// <summary>
		/// In database mode, the inner and outer select lists and a GROUP BY list for
		/// non-aggregated summaries are built and sent to the handler as one query. In object-list
		/// mode, each summary computes its value from the loaded objects. Entries are shown as
		/// "Text: value" and joined with three spaces.
		/// </summary>
		private void setSummary()
		{
			if (this.oSummaryControl != null)
			{
                StringBuilder retText = new StringBuilder();
				if (this.bDataBaseMode)
				{
					string innerSelect = "";
					string outerSelect = "";
					string outerSelectGroubBy = "";
					int innerCount = 0;
					int outerCount = 0;
					int outerCountGroupBy = 0;
					foreach (cylatroListViewExSummary oSummary in this.lEnabledSummaries)
					{
						if (oSummary.DataBaseMode)
						{
							if (oSummary.SQLInnerSelect.Length > 0)
							{
								if (innerCount > 0)
								{
									innerSelect += ",";
								}
								innerSelect += oSummary.SQLInnerSelect;
								innerCount++;
							}
							if (oSummary.SQLOuterSelect.Length > 0)
							{
								if (outerCount > 0)
								{
									outerSelect += ",";
								}
								outerSelect += oSummary.SQLOuterSelect;
								outerCount++;
							}
							if (!oSummary.Aggregation)
							{
								string InnerSelectLocal = oSummary.SQLInnerSelect;
								if (outerCountGroupBy > 0)
								{
									outerSelectGroubBy += ",";
								}
								// A non-aggregated column is grouped without its alias, so "t.Typ
								// AS Typ" becomes "t.Typ"; CASE expressions are handled below, as
								// their alias cannot be split off this way.
								if (oSummary.SQLInnerSelect.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) > 0 && !oSummary.SQLInnerSelect.ToUpper().Contains("CASE"))
								{
									InnerSelectLocal = oSummary.SQLInnerSelect.Substring(0, oSummary.SQLInnerSelect.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase));
								}
								else if (oSummary.SQLInnerSelect.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) > 0 && InnerSelectLocal.ToUpper().Contains("CASE") && InnerSelectLocal.ToUpper().Contains("WHEN"))
								{
									string[] cParts = oSummary.SQLInnerSelect.Split(',');
									string SQLNew = "";

									foreach (string cPart in cParts)
									{
										if (cPart.ToUpper().Contains("CASE"))
										{
											// Takes the word after each WHEN up to the next space
											// as a column to group by. "CASE WHEN a = 1 THEN ..."
											// gives "a", since IndexOf("WHEN") + 5 skips "WHEN "
											// and the next space ends the name.
											int nCase = cPart.IndexOf("WHEN") + 5;
											int nCaseEnd = cPart.IndexOf(" ", nCase + 1);
											while (nCase > 0 && nCaseEnd > 0)
											{
												if (!string.IsNullOrWhiteSpace(SQLNew))
													SQLNew += ", ";
												SQLNew += cPart.Substring(nCase, nCaseEnd - nCase);

												nCase = cPart.IndexOf("WHEN", nCaseEnd + 2);
												if (nCase > 0)
												{
													nCase += 5;
													nCaseEnd = cPart.IndexOf(" ", nCase + 1);
												}
											}
										}
										else
										{
											if (!string.IsNullOrWhiteSpace(SQLNew))
												SQLNew += ", ";
											SQLNew += cPart;
										}
									}
									if (!string.IsNullOrWhiteSpace(SQLNew))
										InnerSelectLocal = SQLNew;
								}
								else
								{
									InnerSelectLocal = oSummary.SQLInnerSelect;
								}
								outerSelectGroubBy += InnerSelectLocal;
								outerCountGroupBy++;
							}
						}
					}
					if (innerSelect.Length > 0 && outerSelect.Length > 0)
					{
						// The text is cleared before the query runs. If the query throws, or
						// returns a row whose column count differs from the number of enabled
						// summaries, the control stays empty.
						this.oSummaryControl.Text = "";
						try
						{
							DataRow oReturn = this.oSQLHandler.getSummaryData(outerSelect, innerSelect, outerSelectGroubBy, this.Name);
							if (oReturn != null && oReturn.ItemArray.Length == this.lEnabledSummaries.Count)
							{
								innerCount = 0;
								foreach (cylatroListViewExSummary oSummary in this.lEnabledSummaries)
								{
									if (oSummary.DataBaseMode)
									{
										if (innerCount > 0)
										{
											retText.Append("   ");
										}
										string ReturnValue = oReturn[innerCount].ToString();
										// Rounds away from zero when the value parses as a number:
										// 1.25 with one digit becomes 1.3. Text that is not a
										// number is shown as it is.
										if (oSummary.Round && oSummary.RoundStellen > 0)
										{
											double res = 0;
											if (Double.TryParse(ReturnValue, out res))
											{
												res = Math.Round(res, oSummary.RoundStellen, MidpointRounding.AwayFromZero);
												ReturnValue = res.ToString();
											}
										}
										retText.Append(oSummary.AnzeigeText + ": " + ReturnValue);
										innerCount++;
									}
								}
								this.oSummaryControl.Text = retText.ToString();
							}
						}
						catch (Exception)
						{
						}
					}
				}
				else if (this.bObjectListMode)
				{
					int outerCount = 0;

					List<cylatroObject> oObjectList = new List<cylatroObject>();
					foreach(KeyValuePair<int, cylatroObject> kvp in this.oDataSet.getDataRowList())
					{
						oObjectList.Add(kvp.Value);
					}
					foreach (cylatroListViewExSummary oSummary in this.lEnabledSummaries)
					{
						if (oSummary.ObjectListMode)
						{
							if (outerCount > 0)
							{
								retText.Append("   ");
							}
							retText.Append(oSummary.AnzeigeText + ": " + oSummary.GetSummaryValue(oObjectList));
							outerCount++;
						}
					}
					this.oSummaryControl.Text = retText.ToString();
				}
			}
		}

		/// <summary>
		/// Removes this list's reference from the supported filter controls before clearing, so
		/// that those controls no longer act on this list.
		/// </summary>
		public void resetFilterList()
		{
			foreach (cylatroListViewExFilter oFilter in lFilters)
			{
				if (oFilter.Control is cylatroTextBox)
				{
					((cylatroTextBox)oFilter.Control).cylatroListViewEx = null;
				}
				else if (oFilter.Control is cylatroListViewExFilterComboBox)
				{
					((cylatroListViewExFilterComboBox)oFilter.Control).ListViewEx = null;
				}
				else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)
				{
					((talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)oFilter.Control).setCylatroListViewEx(null);
				}
				else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)
				{
					((talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)oFilter.Control).setListViewEx(null);
				}
			}
			lFilters.Clear();
		}
		/// <summary>
		/// Both overloads remove only the first filter that matches, and return false for null or
		/// empty input or when nothing matches.
		/// </summary>
		public bool deleteFilter(Control oControl)
		{
			if (oControl == null)
			{
				return false;
			}
			cylatroListViewExFilter oToDeleteFilter = null;
			foreach (cylatroListViewExFilter oFilter in lFilters)
			{
				if (oFilter.Control == oControl)
				{
					oToDeleteFilter = oFilter;
					break;
				}
			}
			if (oToDeleteFilter != null)
			{
				lFilters.Remove(oToDeleteFilter);
				return true;
			}
			return false;
		}
		public bool deleteFilter(string cName)
		{
			if (string.IsNullOrEmpty(cName))
			{
				return false;
			}
			cylatroListViewExFilter oToDeleteFilter = null;
			foreach (cylatroListViewExFilter oFilter in lFilters)
			{
				if (oFilter.Name == cName)
				{
					oToDeleteFilter = oFilter;
					break;
				}
			}
			if (oToDeleteFilter != null)
			{
				lFilters.Remove(oToDeleteFilter);
				return true;
			}
			return false;
		}
		/// <summary>
		/// The parameter hides the field of the same name. The field gets a new list, and each
		/// filter goes through addFilter so that its control is linked back to this list.
		/// </summary>
		public void setFilters(List<cylatroListViewExFilter> lFilters)
		{
			this.lFilters = new List<cylatroListViewExFilter>();
			foreach (cylatroListViewExFilter oFilter in lFilters)
			{
				this.addFilter(oFilter);
			}
		}
		public void addFilter(cylatroListViewExFilter oFilter)
		{
			this.lFilters.Add(oFilter);
			// Each known filter control type gets a reference back to this list, by a different
			// member per type. Controls of other types are added to the list without a link.
			if (oFilter.Control is cylatroTextBox)
			{
				((cylatroTextBox)oFilter.Control).cylatroListViewEx = this;
			}
			else if (oFilter.Control is cylatroListViewExFilterComboBox)
			{
				((cylatroListViewExFilterComboBox)oFilter.Control).ListViewEx = this;
			}
			else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)
			{
				((talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)oFilter.Control).setCylatroListViewEx(this);
			}
			else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)
			{
				((talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)oFilter.Control).setListViewEx(this);
			}
			else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExUniversalfilter)
			{
				((talteNor.cylatroListViewEx.Filter.cylatroListViewExUniversalfilter)oFilter.Control).oCylatroListViewEx = this;
			}
			else if (oFilter.Control is talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter)
			{
				((talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter)oFilter.Control).ListView = this;
			}
		}
		/// <summary>
		/// Database-mode colours must each use their own Member, and none may share a Member with a
		/// header. Otherwise the query would select the same column name twice.
		/// </summary>
		private void validateColors()
		{
			if (lEnabledHeaders.Count == 0)
			{
				throw new cylatroListViewExConfigurationException(string.Format("Farben werden in der cylatroListViewEx nach den Headern gesetzt, damit sie überprüfen können, ob ein Member in einem Header wie ein Member in einer Farbe heißt"));
			}
			bool isDataBaseMode = false;
			List<string> Members = new List<string>();
			foreach (cylatroListViewExColor oColor in lAvailableColors)
			{
				if (oColor.DataBaseMode)
				{
					isDataBaseMode = true;
					if (Members.Contains(oColor.Member))
					{
						throw new cylatroListViewExConfigurationException(string.Format("Der Member {0} kommt in mehreren Farben vor. Wie stellt Du Dir das Ergebnis der SQL-Abfrage vor?", oColor.Member));
					}
					Members.Add(oColor.Member);
				}
			}
			if (isDataBaseMode)
			{
				foreach (cylatroListViewExHeader oHeader in lAvailableHeaders)
				{
					if (Members.Contains(oHeader.Member))
					{
						throw new cylatroListViewExConfigurationException(string.Format("Der Member {0} kommt in einem Header und in einer Farbe vor. Was hast du Blitzdenker gedacht, zaubert der SQL Server aus diesem Input?", oHeader.Member));
					}
				}
			}
		}

		/// <summary>
		/// The local list hides the field name. Colours are reordered so that all row-wide colours
		/// (HeaderID 0) come before header-bound ones, each group keeping its input order, before
		/// being stored as lAvailableColors.
		/// </summary>
		public void setListViewColors(List<cylatroListViewExColor> lColors)
		{
			List<cylatroListViewExColor> lEnabledColors = new List<cylatroListViewExColor>();
			foreach (cylatroListViewExColor oColor in lColors)
			{
				if (oColor.HeaderID == 0)
				{
					lEnabledColors.Add(oColor);
				}
			}
			foreach (cylatroListViewExColor oColor in lColors)
			{
				if (oColor.HeaderID != 0)
				{
					lEnabledColors.Add(oColor);
				}
			}
			this.lAvailableColors = lEnabledColors;
			setListViewColors();
		}
	}
}
