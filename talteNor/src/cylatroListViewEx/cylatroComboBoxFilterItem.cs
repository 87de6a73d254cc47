using System;
using System.Drawing;


using prireTec;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Besonderer cylatroComboBoxItem für das cylatroListViewEx als Filter und Suche
    /// </summary>
    public class cylatroComboBoxFilterItem : cylatroComboBoxExtItem
    {
        /// <summary>
        /// Each item owns its conditions. AddSQLWhere and the other Add methods append without
        /// removing duplicates.
        /// </summary>
        private readonly cylatroFilterSQL oFilterSQL = new cylatroFilterSQL();

        /// <summary>
        /// Bitmap, welches ggf. in einer richtigen ComboBox mit angezeigt wird. Normal wird es im GridView angezeigt
        /// </summary>
        private Bitmap oBitmap = null;

        /// <summary>
        /// Getter um ein Limit anzugeben, sollte nur in Verbindung mit Order BY verwendet werden
        /// Fall Unterabfragen.
        /// </summary>
        public int TopLimit
        {
            get { return this.oFilterSQL.TopLimit; }
            set { this.oFilterSQL.TopLimit = value; }
        }

        /// <summary>
        /// Getter für das Bitmap
        /// </summary>
        public Bitmap Bitmap
        {
            get { return this.oBitmap; }
            set { this.oBitmap = value; }
        }

        private string cName = "";

        /// <summary>
        /// The default "0" matches the default cNotToPush of PushSQLWhereIntoItems.
        /// </summary>
        private string cValue = "0";

        /// <summary>
        /// Vermeindlicher PK von diesem Item (für z.B. Landkreisauswahl im Land Field)
        /// </summary>
        public string Value
        {
            get { return this.cValue; }
            set { this.cValue = value; }
        }

        /// <summary>
        /// ValueObject ist das Object anhand des Items gebaut wurde. Nicht wie bei Value eine PK, sondern komplettes Objekt.
        /// Somit muss man im nachhinein nichtmehr selber anstellen etc. ein neues Objekt erstellen um dessen Werte zu ändern etc.
        /// </summary>
        public object ValueObject { get; set; }

        /// <summary>
        /// Name dieses Filters.
        /// </summary>
        public string Name
        {
            get { return this.cName; }
            set { this.cName = value; }
        }

        /// <summary>
        /// Getter für das Bitmap.
        /// </summary>
        public Bitmap bitmap
        {
            get { return this.oBitmap; }
            set { this.oBitmap = value; }
        }

        /// <summary>
        /// Erstellt einen ListViewEx - Filter anhand von String
        /// </summary>
        /// <param name="cName">Anzuzeigender Name im Filter</param>
        /// <param name="cValue">Value</param>
        /// <param name="ValueObject">Anzuhängendes Objekt vom Typ einer journaliary Modelklasse (cylatroKonto) mit SQL Mappings</param>
        /// <param name="bitmap">Anzuzeigendes Bitmap</param>
        public cylatroComboBoxFilterItem(string cName, string cValue = "0", object ValueObject = null, Bitmap bitmap = null)
        { 
            this.cName = cName;
            this.cValue = cValue;
            this.ValueObject = ValueObject;
            this.oBitmap = bitmap;
        }
        
        /// <summary>
        /// Ctor für Object based Filter
        /// </summary>
        /// <param name="oObject"></param>
        public cylatroComboBoxFilterItem(cylatroObject oObject, string cMemberName, Bitmap bitmap = null) : base(oObject, cMemberName)
        {
            // Name is the member name itself, not the object's value for it; Value keeps its
            // default "0".
            this.cName = cMemberName;

            if (bitmap != null)
            {
                this.oBitmap = bitmap;
            }
            this.ValueObject = oObject;
        }

        /// <summary>
        /// SQLWhere getter
        /// </summary>
        /// <returns></returns>
        public String getSQLWhere()
        {
            return this.oFilterSQL.getSQLWhere();
        }

        /// <summary>
        /// SQLHaving getter
        /// </summary>
        /// <returns>String SQL Having Ausdruck</returns>
        public String getSQLHaving()
        {
            return this.oFilterSQL.getSQLHaving();
        }

        /// <summary>
        /// SQL Where Ausdruck add
        /// </summary>
        /// <param name="cSQLWhere"></param>
        public void AddSQLWhere(string cSQLWhere)
        {
            // Appended on each call, so pushing the same condition twice stores it twice.
            this.oFilterSQL.SQLWhere.Add(cSQLWhere);
        }

        /// <summary>
        /// SQLJoin Ausdruck add
        /// </summary>
        /// <param name="cSQLJoin"></param>
        public void AddSQLJoin(string cSQLJoin)
        {
            this.oFilterSQL.SQLJoin.Add(cSQLJoin);
        }

        /// <summary>
        /// SQLHaving Ausdruck add
        /// </summary>
        /// <param name="cSQLHaving"></param>
        public void AddSQLHaving(string cSQLHaving)
        {
            this.oFilterSQL.SQLHaving.Add(cSQLHaving);
        }

        /// <summary>
        /// Custom ToString
        /// </summary>
        /// <returns>Name als String (entspricht nahezu der Anzeige in der ComboBox)</returns>
        public override string ToString()
        {
            if(!String.IsNullOrEmpty(this.cName))
            {
                return this.cName;
            }

            // An item with an empty name, such as the empty item from Init, is displayed as
            // "invalid item".
            return "invalid item";
        }

        /// <summary>
        /// Setzt das statische ComboBoxDataSet zurück
        /// </summary>
        public void ClearDataSet()
        {
            // ComboBoxDataSet is static, so clearing it affects every combo box that uses it.
            ComboBoxDataSet.Clear();
        }
    }
}
