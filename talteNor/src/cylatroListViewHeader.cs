/*
 * Holds one column definition for a list view: identity, display position, width, SQL expression,
 * visibility, default and current sort direction, alignment, rounding, value mappings and an
 * optional editable cell. Many constructor overloads fill these fields in different combinations,
 * some chaining to the central ten-argument constructor, which sets every flag explicitly. The
 * properties expose the fields with plain get/set and no validation. Clone produces an independent
 * copy by round-tripping the whole object graph through DataContractSerializer in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using mellaRel;

namespace talteNor
{
    /// <summary>
    /// Column definition for cylatroListView lists: id, display order, width, SQL expression, visibility,
    /// default and current sort, alignment, rounding and an optional editable cell. [Serializable]
    /// lets Clone copy it through DataContractSerializer.
    /// </summary>
    [Serializable]
    public class cylatroListViewHeader : ICloneable
    {
        /// <summary>
        /// No initializer, so the parameterless constructor leaves the id at 0; every other
        /// constructor takes it from the caller.
        /// </summary>
        private int             nHeaderID;
        /// <summary>
        /// The default width of 100 applies to every constructor that takes no size.
        /// </summary>
        private int             nSize       = 100;
        /// <summary>
        /// A position value exposed through Sort and printed by ToString; the sort direction lives
        /// separately in nOrderBy and nStdOrderBy.
        /// </summary>
        private int             nSort;
        /// <summary>
        /// True by default, but the overloads that take a width without explicit flags set it to
        /// false.
        /// </summary>
        private bool            bSortable   = true;
        /// <summary>
        /// Null after the parameterless constructor; ToString still works because string
        /// concatenation treats null as empty.
        /// </summary>
        private string          cName;
        /// <summary>
        /// Starts empty rather than null, so the parameterless constructor yields an empty SQL
        /// expression.
        /// </summary>
        private string          cSQL        = "";
        /// <summary>
        /// Not initialized here, so the parameterless constructor leaves it at
        /// HorizontalAlignment.Left, the enum's zero value; every other constructor sets Center or
        /// the caller's value.
        /// </summary>
        private HorizontalAlignment cTextAlign;
        /// <summary>
        /// No constructor sets this; it stays null until ValueMappings is assigned.
        /// </summary>
        private cylatroListViewHeaderValueMapping oListViewHeaderValueMapping;
        /// <summary>
        /// True unless an overload with a bStdVisible parameter passes false.
        /// </summary>
        private bool            bStdVisible = true;
        /// <summary>
        /// nOrderBy is the current sort direction; nStdOrderBy is the default the column starts
        /// with.
        /// </summary>
        private OrderBy         nOrderBy    = OrderBy.SortierungNone;
        /// <summary>
        /// Only the overloads with an OrderBy parameter change this from SortierungNone.
        /// </summary>
        private OrderBy         nStdOrderBy = OrderBy.SortierungNone;  
        /// <summary>
        /// Read and written through the Removable property.
        /// </summary>
        private bool            bRemoveable = true;
        private List<BasicItem> lBasicItems = new List<BasicItem>();

        /// <summary>
        /// Public field rather than property; only the bDataGridEdit constructor sets it, so it
        /// stays false elsewhere.
        /// </summary>
        public bool             EditDataGridViewCell;

        /// <summary>
        /// Null unless an editable-cell overload or the EditableCell setter supplies a value; those
        /// overloads also accept null.
        /// </summary>
        private cylatroListViewEditableCell oListViewEditableCell;
        /// <summary>
        /// False by default; only the two bAggregation overloads and the SqlAggregation setter
        /// change it.
        /// </summary>
        private bool sqlAggregation;

        /// <summary>
        /// Rounding is off with 0 decimal places unless a RoundHeader is passed in; every
        /// constructor resets or replaces it.
        /// </summary>
        private mellaRel.StructsAndEnums.RoundHeader sRoundHeader = new mellaRel.StructsAndEnums.RoundHeader();

        /// <summary>
        /// Field initializers supply the defaults here: width 100, visible, sortable, removable, no
        /// sort.
        /// </summary>
        public cylatroListViewHeader()
        {
            // The explicit reset makes the no-rounding state independent of the RoundHeader type's
            // own defaults.
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Like the four-argument form, but it also sets EditDataGridViewCell. The column stays
        /// removable and sortable, with centered text.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bDataGridEdit)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = true;
            this.bSortable      = true;
            // This is the only constructor that sets the public field; all other overloads leave
            // it false.
            this.EditDataGridViewCell = bDataGridEdit;
            this.nStdOrderBy    = OrderBy.SortierungNone;
            // The TextAlign setter only assigns the field, so this is equivalent to writing
            // cTextAlign directly.
            this.TextAlign = HorizontalAlignment.Center;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Width stays 100 from the field initializer, with no editable cell and no rounding.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = true;
            this.bSortable      = true;
            this.nStdOrderBy    = OrderBy.SortierungNone;
            this.TextAlign = HorizontalAlignment.Center;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Rule across constructors: passing an explicit size without explicit flags makes the
        /// column neither removable nor sortable.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, int nSize)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = false;
            this.bSortable      = false;
            this.nStdOrderBy    = OrderBy.SortierungNone;
            this.TextAlign = HorizontalAlignment.Center;
            // The width is stored as given; zero or negative values are not checked here.
            this.nSize          = nSize;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Same fixed, non-removable, non-sortable column as the width overload, but rounding comes
        /// from the caller.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, int nSize, mellaRel.StructsAndEnums.RoundHeader sRoundHeader)
        {
            this.nHeaderID = nHeaderID;
            this.nSort = nSort;
            this.cName = cName;
            this.cSQL = cSQL;
            this.bStdVisible = true;
            this.bRemoveable = false;
            this.bSortable = false;
            this.nStdOrderBy = OrderBy.SortierungNone;
            this.TextAlign = HorizontalAlignment.Center;
            this.nSize = nSize;
            // Replaces the initializer's value entirely, so both Round and AnzahlStellen come from
            // the argument.
            this.sRoundHeader = sRoundHeader;
        }

        /// <summary>
        /// The parameter is an OrderBy despite its b prefix; it becomes the default direction.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, int nSize, OrderBy bStdOrderBy)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = false;
            // The default direction from the caller is stored even though Sortable is false; the
            // two settings are kept independently here.
            this.bSortable      = false;
            this.nStdOrderBy    = bStdOrderBy;
            this.TextAlign = HorizontalAlignment.Center;
            this.nSize          = nSize;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Width plus explicit flags lets a sized column stay removable and sortable.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, int nSize, Boolean bRemovable, Boolean bSortable)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = bRemovable;
            this.bSortable      = bSortable;
            this.nStdOrderBy    = OrderBy.SortierungNone;
            this.TextAlign = HorizontalAlignment.Center;
            this.nSize          = nSize;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Same as the previous overload, with the caller's rounding settings instead of the reset.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, int nSize, Boolean bRemovable, Boolean bSortable, mellaRel.StructsAndEnums.RoundHeader incRoundHeader)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = true;
            this.bRemoveable    = bRemovable;
            this.bSortable      = bSortable;
            this.nStdOrderBy    = OrderBy.SortierungNone;
            this.TextAlign = HorizontalAlignment.Center;
            this.nSize          = nSize;
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// Editable-cell columns built this way are fixed, neither removable nor sortable, unless
        /// the overload below receives the flags.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell, int nSize) 
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = bStdVisible;
            this.nStdOrderBy    = bStdOrderBy;
            this.TextAlign      = HorizontalAlignment.Center;
            this.nSize          = nSize;
            this.bRemoveable    = false;
            this.bSortable      = false;
            this.EditableCell   = oListViewEditableCell;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Same as the editable-cell overload above, except that removable and sortable come from
        /// the caller instead of being forced to false.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell, int nSize, Boolean bRemovable, Boolean bSortable)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = bStdVisible;
            this.nStdOrderBy    = bStdOrderBy;
            this.TextAlign      = HorizontalAlignment.Center;
            this.nSize          = nSize;
            this.bRemoveable    = bRemovable;
            this.bSortable      = bSortable;
            this.EditableCell   = oListViewEditableCell;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Fullest editable-cell form: flags and rounding both come from the caller.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell, int nSize, Boolean bRemovable, Boolean bSortable, mellaRel.StructsAndEnums.RoundHeader incRoundHeader)
        {
            this.nHeaderID = nHeaderID;
            this.nSort = nSort;
            this.cName = cName;
            this.cSQL = cSQL;
            this.bStdVisible = bStdVisible;
            this.nStdOrderBy = bStdOrderBy;
            this.TextAlign = HorizontalAlignment.Center;
            this.nSize = nSize;
            this.bRemoveable = bRemovable;
            this.bSortable = bSortable;
            this.EditableCell = oListViewEditableCell;
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// Central constructor: every flag is explicit. The shorter overloads below chain here with
        /// removable and sortable true, width 100 and centered text.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, Boolean bRemoveable, Boolean bSortable, int nSize, HorizontalAlignment cTextAlign)
        {
            this.nHeaderID      = nHeaderID;
            this.nSort          = nSort;
            this.cName          = cName;
            this.cSQL           = cSQL;
            this.bStdVisible    = bStdVisible;
            this.nStdOrderBy    = bStdOrderBy;
            this.bRemoveable    = bRemoveable;
            this.bSortable      = bSortable;
            this.nSize          = nSize;
            // Written directly to the field; the other constructors go through the TextAlign
            // setter, with the same effect.
            this.cTextAlign     = cTextAlign;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Central constructor variant that takes rounding from the caller instead of resetting it.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, Boolean bRemoveable, Boolean bSortable, int nSize, HorizontalAlignment cTextAlign, mellaRel.StructsAndEnums.RoundHeader incRoundHeader)
        {
            this.nHeaderID = nHeaderID;
            this.nSort = nSort;
            this.cName = cName;
            this.cSQL = cSQL;
            this.bStdVisible = bStdVisible;
            this.nStdOrderBy = bStdOrderBy;
            this.bRemoveable = bRemoveable;
            this.bSortable = bSortable;
            this.nSize = nSize;
            this.cTextAlign = cTextAlign;
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// The body repeats the rounding reset already done by the chained constructor, so the
        /// result is the same. Example: (1, 2, "Amount", "sql", true, SortierungNone) gives width
        /// 100, removable, sortable, centered, no rounding.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// The chained constructor runs first and resets rounding; the assignment below then
        /// replaces it with the caller's value.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, mellaRel.StructsAndEnums.RoundHeader incRoundHeader) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// Unlike the eight-argument editable-cell overload, this one keeps the column removable
        /// and sortable and uses width 100.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            this.EditableCell = oListViewEditableCell;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Chains with removable false, then overwrites it with bRemovable, so only removability is
        /// caller-controlled; sortable stays true.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell, Boolean bRemovable) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, false, true, 100, HorizontalAlignment.Center)
        {
            this.EditableCell = oListViewEditableCell;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
            // Runs after the chained constructor's false, so the caller's value always wins.
            this.bRemoveable = bRemovable;
        }

        /// <summary>
        /// Editable cell plus caller-supplied rounding, with removable and sortable true and width
        /// 100.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, cylatroListViewEditableCell oListViewEditableCell, mellaRel.StructsAndEnums.RoundHeader incRoundHeader) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            this.EditableCell = oListViewEditableCell;
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// Marks the column's SQL as an aggregate expression; all other settings match the
        /// six-argument overload.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, Boolean bAggregation) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            // Assigned after the chain through the property, which only stores the value.
            this.SqlAggregation = bAggregation;
            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 0;
        }

        /// <summary>
        /// Aggregation plus caller-supplied rounding; rounding overwrites the reset done by the
        /// chained constructor.
        /// </summary>
        public cylatroListViewHeader(int nHeaderID, int nSort, String cName, string cSQL, Boolean bStdVisible, OrderBy bStdOrderBy, Boolean bAggregation, mellaRel.StructsAndEnums.RoundHeader incRoundHeader) : this(nHeaderID, nSort, cName, cSQL, bStdVisible, bStdOrderBy, true, true, 100, HorizontalAlignment.Center)
        {
            this.SqlAggregation = bAggregation;
            this.sRoundHeader = incRoundHeader;
        }

        /// <summary>
        /// Setting null removes the editable cell; no other field changes with it.
        /// </summary>
        public cylatroListViewEditableCell EditableCell
        {
            get
            {
                return oListViewEditableCell;
            }
            set
            {
                oListViewEditableCell = value;
            }
        }

        /// <summary>
        /// Reads and writes the rounding flag inside sRoundHeader; RoundAnzahlStellen below covers
        /// the decimal places.
        /// </summary>
        public Boolean RoundHeader
        {
            get
            {
                return this.sRoundHeader.Round;
            }
            set
            {
                // Changing only the flag keeps the stored number of decimal places.
                this.sRoundHeader.Round = value;
            }
        }

        /// <summary>
        /// The number of decimal places, stored unchecked; a negative value is kept as given.
        /// </summary>
        public int RoundAnzahlStellen
        {
            get
            {
                return this.sRoundHeader.AnzahlStellen;
            }
            set
            {
                this.sRoundHeader.AnzahlStellen = value;
            }
        }

        public Boolean  SqlAggregation 
        { 
            get
            {
                return sqlAggregation;
            }
            set
            {
                sqlAggregation = value;
            }
        }

        public int      HeaderID    
        { 
            get
            {
                return nHeaderID;
            }
            set
            {
                nHeaderID = value;
            }
        }

        /// <summary>
        /// Plain storage without limits, matching the unchecked width in the constructors.
        /// </summary>
        public int      Size        
        {
            get
            {
                return nSize;
            }
            set
            {
                nSize = value;
            }
        }

        /// <summary>
        /// Changing this does not reorder anything by itself; it only updates the stored position.
        /// </summary>
        public Int32    Sort        
        {
            get
            {
                return nSort;
            }
            set
            {
                nSort = value;
            }
        }

        /// <summary>
        /// Independent of orderBy and StdOrderBy; setting false does not clear a stored direction.
        /// </summary>
        public Boolean  Sortable    
        {
            get
            {
                return bSortable;
            }
            set
            {
                bSortable = value;
            }
        }

        public String   Name        
        {
            get
            {
                return cName;
            }
            set
            {
                cName = value;
            }
        }

        public cylatroListViewHeaderValueMapping ValueMappings    
        {
            get
            {
                return oListViewHeaderValueMapping;
            }
            set
            {
                oListViewHeaderValueMapping = value;
            }
        }

        /// <summary>
        /// May be empty but is never replaced by a default here; SqlAggregation only marks how it
        /// is to be treated.
        /// </summary>
        public String   SQL         
        {
            get
            {
                return cSQL;
            }
            set
            {
                cSQL = value;
            }
        }

        public HorizontalAlignment  TextAlign    
        {
            get
            {
                return cTextAlign;
            }
            set
            {
                cTextAlign = value;
            }
        }

        /// <summary>
        /// The visibility the column starts with; there is no separate field for current
        /// visibility.
        /// </summary>
        public Boolean  StdVisible  
        {
            get
            {
                return bStdVisible;
            }
            set
            {
                bStdVisible = value;
            }
        }

        /// <summary>
        /// Changing the default does not touch the current direction in orderBy.
        /// </summary>
        public OrderBy  StdOrderBy
        {
            get
            {
                return nStdOrderBy;
            }
            set
            {
                nStdOrderBy = value;
            }
        }

        /// <summary>
        /// Current sort direction, separate from StdOrderBy so that the default can be restored.
        /// </summary>
        public OrderBy orderBy
        {
            get
            {
                return nOrderBy;
            }
            set
            {
                nOrderBy = value;
            }
        }

        /// <summary>
        /// Backed by bRemoveable, which overloads set to true, false or the caller's value.
        /// </summary>
        public Boolean Removable    
        { 
            get
            {
                return bRemoveable;
            }
            set
            {
                bRemoveable = value;
            }
        }

        /// <summary>
        /// Diagnostic text, for example "Amount size:100 sort:3".
        /// </summary>
        public override string ToString()
        {
            // With the parameterless constructor this gives " size:100 sort:0", because cName is
            // null.
            return cName + " size:"+nSize.ToString()+" sort:"+nSort.ToString();
        }

        /// <summary>
        /// Deep copy made by serializing to memory and reading back, so every referenced object
        /// (value mappings, editable cell, basic items) is copied too and must be serializable.
        /// DataContractSerializer does not run constructors or field initializers on the copy; all
        /// state comes from the stream.
        /// </summary>
        public Object Clone()
        {
            Object Kopie = null;
            // The stream lives only for this call; it is closed after a successful read.
            MemoryStream MH_Stream = new MemoryStream();
            // Built for the exact type on each call; a subclass instance is not a known type, so
            // WriteObject throws and the catch returns this.
            DataContractSerializer bF = new DataContractSerializer(typeof(cylatroListViewHeader));
            try
            {
                bF.WriteObject(MH_Stream, this);
                // Writing leaves the position at the end of the stream; without rewinding,
                // ReadObject would find no data and the copy would fail.
                MH_Stream.Position = 0;
                // Returns the copy as Object; callers must cast it back to cylatroListViewHeader.
                Kopie = bF.ReadObject(MH_Stream);
                MH_Stream.Close();
            }
            catch (Exception)
            {
                // On any serialization error the same instance is returned, so callers may receive
                // a shared object instead of a copy.
                return this;
            }
            // A fresh object whose fields, including public ones like EditDataGridViewCell, come
            // from the serialized stream.
            return Kopie;
        }
    }
}
