/*
 * Maps one row of pf_amazon_Item, keyed by kItem, onto typed properties that read and write its
 * columns by name through the base class accessors. Integer columns go through getInt, text
 * through get. The error time is nullable, so a row with no stored time reads as null.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_Item: ein selbst erstelltes Amazon-Angebot (Produktseite) eines Artikels in einer Gruppe, mit den
    /// Spalten, die die SQL der ersten Fassung nennt (ein Laden mit MissingPropertiesMode.Exception verlangt eine Eigenschaft je Spalte).
    /// </summary>
    public class cylatroPf_amazon_item : cylatroObject
    {
        public cylatroPf_amazon_item()
            : base("pf_amazon_Item", "kItem")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int kGroup
        {
            get { return getInt("kGroup"); }
            set { set("kGroup", value); }
        }

        public string cSKU
        {
            get { return get("cSKU", true); }
            set { set("cSKU", value); }
        }

        /// <summary>
        /// nStatus is a plain int here. The numbers in cylatroPf_amazon_itemBase.Datentypname sit
        /// on a short enum, so comparing the two needs an explicit cast.
        /// </summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public string cErrorMessage
        {
            get { return get("cErrorMessage", true); }
            set { set("cErrorMessage", value); }
        }

        public string cErrorHilfeText
        {
            get { return get("cErrorHilfeText", true); }
            set { set("cErrorHilfeText", value); }
        }

        public DateTime? dErrorErstellt
        {
            // The raw text is checked first: null or empty returns null without calling getDate.
            // Any other text goes to getDate.
            get { return string.IsNullOrEmpty(get("dErrorErstellt", true)) ? (DateTime?)null : getDate("dErrorErstellt"); }
            // A null value is passed to set as it is.
            set { set("dErrorErstellt", value); }
        }

        /// <summary>
        /// nErrorCode is a plain int with no enum, so its numbers carry no names in this class.
        /// </summary>
        public int nErrorCode
        {
            get { return getInt("nErrorCode"); }
            set { set("nErrorCode", value); }
        }
    }
}
