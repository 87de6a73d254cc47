namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Prüfung eines Feldes der Amazon-XML-Feeds (pf_amazon_validation): die Spalten, die die Prüfung der Eingaben
    /// (AmazonDynamicValidation) liest.
    /// </summary>
    public class cylatroPf_amazon_validation : cylatroObject
    {
        public cylatroPf_amazon_validation()
            : base("pf_amazon_validation", "cName")
        {
        }

        /// <summary>Der Name des Feldes des Feeds, dessen Prüfung der Datensatz hält.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Typ des Feldes (etwa int).</summary>
        public string cType
        {
            get { return get("cType", true); }
            set { set("cType", value); }
        }

        /// <summary>Das Muster (regulärer Ausdruck), dem ein Wert genügen muss; leer: keines.</summary>
        public string cPattern
        {
            get { return get("cPattern", true); }
            set { set("cPattern", value); }
        }

        public int minLength
        {
            get { return getInt("minLength"); }
            set { set("minLength", value); }
        }

        public int maxLength
        {
            get { return getInt("maxLength"); }
            set { set("maxLength", value); }
        }

        public int arraySize
        {
            get { return getInt("arraySize"); }
            set { set("arraySize", value); }
        }

        public int minOccurs
        {
            get { return getInt("minOccurs"); }
            set { set("minOccurs", value); }
        }

        public int maxOccurs
        {
            get { return getInt("maxOccurs"); }
            set { set("maxOccurs", value); }
        }
    }
}
