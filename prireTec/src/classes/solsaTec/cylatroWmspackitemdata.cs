/*
 * Maps one row of tWMSPackItemData to typed properties read and written by column name. Each row
 * is a batch, best-before date or serial number recorded for a packed item.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSPackItemData: Charge, MHD oder Seriennummer eines verpackten Artikels (tWMSPackItem) und ihre Menge.
    /// </summary>
    public class cylatroWmspackitemdata : cylatroObject
    {
        public cylatroWmspackitemdata()
            : base("tWMSPackItemData", "kWMSPackItemData")
        {
        }

        /// <summary>
        /// kWMSPackItem links the row to its tWMSPackItem. Deleting an order's packed items removes
        /// these rows first through that join.
        /// </summary>
        public int kWMSPackItem
        {
            get { return getInt("kWMSPackItem"); }
            set { set("kWMSPackItem", value); }
        }

        public string cChargenNr
        {
            get { return get("cChargenNr", true); }
            set { set("cChargenNr", value); }
        }

        public DateTime dMHD
        {
            get { return getDate("dMHD"); }
            set { set("dMHD", value); }
        }

        public string cSerNo
        {
            get { return get("cSerNo", true); }
            set { set("cSerNo", value); }
        }

        /// <summary>
        /// fMenge is how much of the packed item carries this batch, date or serial number.
        /// </summary>
        public double fMenge
        {
            get { return getDouble("fMenge"); }
            set { set("fMenge", value); }
        }
    }
}
