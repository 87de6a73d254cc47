/*
 * Builds a flat picklist position from a cylatroPicklistepos record. The constructor first calls
 * InitializeInstance(this), then fills Quantity and kArtikel by reading the record's fAnzahl and
 * kArtikel fields directly. It fills the remaining five properties by key through GetStringValue
 * and GetIntValue, which pass the lookup to cylatroObject's GetStringOrDefault or
 * GetInt32OrDefault along with a fallback of "" or 0. All helpers take object parameters and cast
 * them inside, so a record of the wrong type fails with InvalidCastException at the first helper
 * that reads it. The properties are plain get/set wrappers over private fields.
 */
using System.Runtime.CompilerServices;
using prireTec;
using prireTec.classes.solsaTec;

namespace Picklist.Import
{
    partial class PicklistPositionData
    {
        /// <summary>
        /// _unit backs cEinheit, and its setter has no checks, so a caller can overwrite the value
        /// the constructor reads or set it to null.
        /// </summary>
        private string _unit;
        public string cEinheit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _unit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _unit = value;
            }
        }

        private string _barcode;
        public string cBarcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _barcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _barcode = value;
            }
        }

        private string _orderNumber;
        public string cIsBestellNr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _orderNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _orderNumber = value;
            }
        }

        /// <summary>
        /// _lhmNumber is filled with a fallback of 0, so a record that yields the fallback and one
        /// that holds 0 give the same LhmNumber.
        /// </summary>
        private int _lhmNumber;
        public int LhmNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lhmNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _lhmNumber = value;
            }
        }

        private string _lhmId;
        public string LhmId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lhmId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _lhmId = value;
            }
        }

        private string _articleNumber;
        public string ArticleNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _articleNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _articleNumber = value;
            }
        }

        private int _articleId;
        public int kArtikel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _articleId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _articleId = value;
            }
        }

        /// <summary>
        /// _quantity is copied from fAnzahl as a double, with no rounding or range check, so
        /// fractional or negative values pass through unchanged.
        /// </summary>
        private double _quantity;
        public double Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _quantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _quantity = value;
            }
        }
        /// <summary>
        /// InitializeInstance(this) runs before any property is set, so each assignment below
        /// overwrites whatever it may have put into these properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public PicklistPositionData(cylatroPicklistepos position)
        {
            InitializeInstance(this);
            Quantity = GetQuantity(position);
            kArtikel = GetArticleId(position);
            // Each string property passes "" as the fallback to GetStringOrDefault, and the result
            // is cast back to string.
            ArticleNumber = (string)GetStringValue(position, StringLookup.StringTable.HGIGORFGJw(35228), "");
            LhmId = (string)GetStringValue(position, StringLookup.StringTable.HGIGORFGJw(35248), "");
            // LhmNumber is the only property read through GetIntValue, and it passes 0 as the
            // fallback.
            LhmNumber = GetIntValue(position, StringLookup.StringTable.HGIGORFGJw(35268), 0);
            cIsBestellNr = (string)GetStringValue(position, StringLookup.StringTable.HGIGORFGJw(35280), "");
            cBarcode = (string)GetStringValue(position, StringLookup.StringTable.HGIGORFGJw(35308), "");
            cEinheit = (string)GetStringValue(position, StringLookup.StringTable.HGIGORFGJw(35328), "");
        }

        /// <summary>
        /// If position is not a cylatroPicklistepos, the cast throws InvalidCastException. If it is
        /// null, the cast succeeds and reading fAnzahl throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetQuantity(object position)
        {
            return ((cylatroPicklistepos)position).fAnzahl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArticleId(object position)
        {
            return ((cylatroPicklistepos)position).kArtikel;
        }

        /// <summary>
        /// Both arguments are typed object, so a key or fallback that is not a string throws
        /// InvalidCastException here, as does a record that is not a cylatroObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringValue(object record, object key, object defaultValue)
        {
            return ((cylatroObject)record).GetStringOrDefault((string)key, (string)defaultValue);
        }

        /// <summary>
        /// Unlike GetStringValue, the fallback here is a typed int and is passed through as is, so
        /// only record and key are cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntValue(object record, object key, int defaultValue)
        {
            return ((cylatroObject)record).GetInt32OrDefault((string)key, defaultValue);
        }
    }
}
