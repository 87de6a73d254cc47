/*
 * Maps a row of pf_amazon_combobox_image, keyed by the string cPK, and exposes its oImage column,
 * which holds Base64 text, as a byte array.
 */
using System;
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_combobox_image.
    /// </summary>
    public partial class cylatroPf_amazon_combobox_image : cylatroObject
    {
        public cylatroPf_amazon_combobox_image()
            : base("pf_amazon_combobox_image", "cPK")
        {
        }

        public string cPK
        {
            get { return get("cPK", true); }
            set { set("cPK", value); }
        }

        /// <summary>Das Bild als Bytes.</summary>
        public byte[] oImage
        {
            get
            {
                string cWert = get("oImage", true);
                // Null or empty text yields an empty array, never null. Text that is not valid
                // Base64 makes Convert.FromBase64String throw a FormatException.
                return string.IsNullOrEmpty(cWert) ? new byte[0] : Convert.FromBase64String(cWert);
            }
            // A null array stores null. A zero-length array becomes an empty string, which the
            // getter turns back into an empty array.
            set { set("oImage", value == null ? null : Convert.ToBase64String(value)); }
        }
    }
}
