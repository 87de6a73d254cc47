/*
 * Maps a row of Shipping.tShippingDocument: a package's document bytes, its kind, a hash and a
 * date. kVersand ties the document to its package, and cylatroShippingdocumentList loads documents
 * by that column. DocumentType stores the ShippingDocumentType as its number in nDocumentType.
 */
using System;
using prireTec.classes.Models.Shipping.Enum;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Ein Datensatz aus Shipping.tShippingDocument: ein Versanddokument (PDF) eines Pakets, mit dem Hash des Pakets und
    /// der Einstellungen, mit denen es erstellt wurde.
    /// </summary>
    public class cylatroShippingdocument : cylatroObject
    {
        public cylatroShippingdocument()
            : base("Shipping.tShippingDocument", "kShippingDocument")
        {
        }

        public int kShippingDocument
        {
            get { return getInt("kShippingDocument"); }
            set { set("kShippingDocument", value); }
        }

        public int kVersand
        {
            get { return getInt("kVersand"); }
            set { set("kVersand", value); }
        }

        public ShippingDocumentType DocumentType
        {
            get { return (ShippingDocumentType)getInt("nDocumentType"); }
            set { set("nDocumentType", (int)value); }
        }

        /// <summary>
        /// Read from the member directly rather than through a typed getter. The result is null
        /// when there is no bData member. It is also null when the stored value is not a byte
        /// array, because "as" yields null instead of throwing.
        /// </summary>
        public byte[] bData
        {
            get
            {
                cylatroMember oMember = getMember("bData");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("bData", value); }
        }

        public string cHash
        {
            get { return get("cHash", true); }
            set { set("cHash", value); }
        }

        public DateTime dDate
        {
            get { return getDate("dDate"); }
            set { set("dDate", value); }
        }
    }
}
