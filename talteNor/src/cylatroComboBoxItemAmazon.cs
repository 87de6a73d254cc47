/*
 * Represents a combo-box entry that carries display text, an optional image, an arbitrary data
 * object and a set of string and integer settings. Each entry also collects SQL fragments in its
 * own cylatroFilterSQL. An entry is built either from text, data and a bitmap, or from a database
 * object and a member name through the base constructor. Both ways fill strDisplayStaticName,
 * which ToString shows. Setting ValueObject raises ItemHasObjectInTag on the parent combo box only
 * when Parent is already assigned, so Parent must be set first for that flag to change.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using prireTec.classes.solsaTec;

namespace talteNor
{
    public class cylatroComboBoxItemAmazon : cylatroComboBoxExtItem
    {
        /// <summary>
        /// The owning combo box; only the ValueObject setter reads it, and only when it is not
        /// null.
        /// </summary>
        cylatroComboBoxAmazonBase oParent;
        /// <summary>
        /// Each entry has its own filter object, created with the entry. TopLimit and the three Add
        /// methods all write into it.
        /// </summary>
        cylatroFilterSQL oFilterSQL = new cylatroFilterSQL();

        public cylatroComboBoxAmazonBase Parent
        {
            get
            {
                return this.oParent;
            }
            set
            {
                this.oParent = value;
            }
        }

        /// <summary>
        /// Arbitrary payload taken from the constructor's data argument or the Data property;
        /// nothing in this class reads it.
        /// </summary>
        private object oData;
        /// <summary>
        /// SQL parts are added through AddSQLWhere, AddSQLJoin and AddSQLHaving and assembled by
        /// cylatroFilterSQL.
        /// </summary>
        public string getSQLWhere()
        {
            return oFilterSQL.getSQLWhere();
        }
        public string getSQLHaving()
        {
            return oFilterSQL.getSQLHaving();
        }

        /// <summary>
        /// Nothing is stored here; reads and writes go straight through to the filter object's
        /// TopLimit.
        /// </summary>
        public Int32 TopLimit
        {
            set
            {
                this.oFilterSQL.TopLimit = value;
            }
            get
            {
                return oFilterSQL.TopLimit;
            }
        }

        /// <summary>
        /// Each call appends to the list, so the same fragment added twice is kept twice; nothing
        /// here removes entries.
        /// </summary>
        public void AddSQLWhere(string cSQLWhere)
        {
            this.oFilterSQL.SQLWhere.Add(cSQLWhere);
        }

        public void AddSQLJoin(string cSQLJoin)
        {
            this.oFilterSQL.SQLJoin.Add(cSQLJoin);
        }

        public void AddSQLHaving(string cSQLHaving)
        {
            this.oFilterSQL.SQLHaving.Add(cSQLHaving);
        }

        private string cText = "";
        public string Text
        {
            get
            {
                return this.cText;
            }
            set
            {
                this.cText = value;
            }
        }

        public object Data
        {
            get
            {
                return this.oData;
            }
            set
            {
                this.oData = value;
            }
        }

        private Bitmap oBitmap;
        public Bitmap Bitmap
        {
            get
            {
                return this.oBitmap;
            }
            set
            {
                this.oBitmap = value;
            }
        }

        private int nFirma;
        public Int32 kFirma
        {
            get
            {
                return this.nFirma;
            }
            set
            {
                this.nFirma = value;
            }
        }

        private int nFormType;
        public Int32 FormType
        {
            get
            {
                return this.nFormType;
            }
            set
            {
                this.nFormType = value;
            }
        }
        private int kDruckVorlage;
        public Int32 DruckVorlage
        {
            get
            {
                return this.kDruckVorlage;
            }
            set
            {
                this.kDruckVorlage = value;
            }
        }
        private int kLLVorlage;
        public Int32 LLVorlage
        {
            get
            {
                return this.kLLVorlage;
            }
            set
            {
                this.kLLVorlage = value;
            }
        }

        /// <summary>
        /// These string settings start as "0" rather than null, so Waehrung, Shop, Kundengruppe,
        /// Herkunft, KUser and Plattform read "0" until assigned.
        /// </summary>
        private String cWaehrung = "0";
        public String Waehrung
        {
            get
            {
                return this.cWaehrung;
            }
            set
            {
                this.cWaehrung = value;
            }
        }
        /// <summary>
        /// The backing field is public, so writing cValue directly and setting Value change the
        /// same string.
        /// </summary>
        public string cValue = "0";
        public String Value
        {
            get
            {
                return cValue;
            }
            set
            {
                this.cValue = value;
            }
        }

        private bool bStandard;

        public bool Standard
        {
            get
            {
                return bStandard;
            }
            set
            {
                bStandard = value;
            }
        }

        private object oValue;

        public object ValueObject
        {
            get
            {
                return this.oValue;
            }
            set
            {
                // The flag is raised on every assignment, including null, but only if a parent is
                // assigned by then; entries given ValueObject before Parent leave the parent's
                // flag unchanged.
                this.oValue = value;
                if (this.oParent != null)
                {
                    this.oParent.ItemHasObjectInTag = true;
                }
            }
        }

        private String cShop = "0";
        public String Shop
        {
            get
            {
                return this.cShop;
            }
            set
            {
                this.cShop = value;
            }
        }
        private String cKundengruppe = "0";
        public String Kundengruppe
        {
            get
            {
                return this.cKundengruppe;
            }
            set
            {
                this.cKundengruppe = value;
            }
        }
        private String cHerkunft = "0";
        public String Herkunft
        {
            get
            {
                return this.cHerkunft;
            }
            set
            {
                this.cHerkunft = value;
            }
        }

        /// <summary>
        /// Backing field for KUser, declared apart from its property; it defaults to "0" like the
        /// other string settings.
        /// </summary>
        private String kUser = "0";

        private int nWarenLager;
        public int WarenLager
        {
            get
            {
                return this.nWarenLager;
            }
            set
            {
                this.nWarenLager = value;
            }
        }

        private int nWarenLagerPlatz;
        public int WarenLagerPlatz
        {
            get
            {
                return this.nWarenLagerPlatz;
            }
            set
            {
                this.nWarenLagerPlatz = value;
            }
        }

        private bool bEU ;

        public bool EU
        {
            get
            {
                return bEU;
            }
            set
            {
                bEU = value;
            }
        }
        
        public String KUser
        {
            get
            {
                return this.kUser;
            }
            set
            {
                this.kUser = value;
            }
        }

        private String nPlattform = "0";
        public String Plattform
        {
            get
            {
                return this.nPlattform;
            }
            set
            {
                this.nPlattform = value;
            }
        }

        /// <summary>
        /// The bitmap argument may be a Bitmap, used as is, or a string, used as a resource name.
        /// Any other type, including null, leaves oBitmap null.
        /// </summary>
        public cylatroComboBoxItemAmazon(String text
            , object data = null
            , object bitmap = null)
        {
            this.cText = text;
            // The display text is also stored in strDisplayStaticName, which ToString returns.
            strDisplayStaticName = cText;
            oData = data;

            if (bitmap is Bitmap)
            {
                this.oBitmap = (Bitmap)bitmap;
            }
            else if (bitmap is string)
            {
                // The resource lookup returns null for an unknown name, which gives a null image.
                // A resource that is not a Bitmap makes the cast throw.
                this.oBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject((string)bitmap);
            }
        }
        /// <summary>
        /// Wie der Konstruktor mit drei Werten; <paramref name="bStandard"/> markiert den Eintrag als Standard (<see cref="Standard"/>).
        /// </summary>
        public cylatroComboBoxItemAmazon(String text, object data, object bitmap, bool bStandard)
            : this(text, data, bitmap)
        {
            this.bStandard = bStandard;
        }

        /// <summary>
        /// The bitmap argument is handled the same way as in the text constructor: a Bitmap, a
        /// resource name, or anything else for no image.
        /// </summary>
        public cylatroComboBoxItemAmazon(prireTec.cylatroObject oObject, String cNameMember, object bitmap = null)
            : base(oObject, cNameMember)
        {
            // Text is taken from strDisplayStaticName, which the base constructor fills from the named member of
            // the database object.
            this.cText = strDisplayStaticName;
            if (bitmap is Bitmap)
            {
                this.oBitmap = (Bitmap)bitmap;
            }
            else if (bitmap is string)
            {
                this.oBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject((string)bitmap);
            }
        }

        /// <summary>
        /// Returns "" instead of null when strDisplayStaticName is null or empty. The Text setter
        /// does not update strDisplayStaticName, so changing Text after construction leaves the
        /// displayed string unchanged.
        /// </summary>
        public override string ToString()
        {
            String cReturn = "";
            if (!String.IsNullOrEmpty(strDisplayStaticName))
            {
                cReturn = strDisplayStaticName;
            }

            return cReturn;
        }

    }
}
