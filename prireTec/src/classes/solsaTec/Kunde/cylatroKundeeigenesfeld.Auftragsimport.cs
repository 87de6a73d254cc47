/*
 * Adds four typed value columns (text, integer, decimal and date) to the customer custom-field
 * record. Each property reads and writes the column of the same name through the inherited
 * helpers.
 */
using System;

namespace prireTec.classes.solsaTec.Kunde
{
    public partial class cylatroKundeeigenesfeld
    {
        public string cWertVarchar
        {
            get { return get("cWertVarchar", true); }
            set { set("cWertVarchar", value); }
        }

        public int nWertInt
        {
            get { return getInt("nWertInt"); }
            set { set("nWertInt", value); }
        }

        /// <summary>
        /// Unlike the other three, the decimal column is read through GetDecimalOrDefault.
        /// </summary>
        public decimal fWertDecimal
        {
            get { return GetDecimalOrDefault("fWertDecimal"); }
            set { set("fWertDecimal", value); }
        }

        public DateTime dWertDateTime
        {
            get { return getDate("dWertDateTime"); }
            set { set("dWertDateTime", value); }
        }
    }
}
