namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Migration der Amazon-Produktseiten (001 AmazonProduktseitenMigrationColumnDefinitions) von einer Gruppe zeigt.
    /// </summary>
    public partial class cylatroPf_amazon_group
    {
        /// <summary>Die Plattform der Gruppe (tPlattform mit nPlattform = kPlattform); leer, wenn es sie nicht gibt.</summary>
        public cylatroPlattform Plattform
        {
            get
            {
                var oPlattform = new cylatroPlattform();
                oPlattform.fillFromDB(kPlattform);
                return oPlattform;
            }
        }

        /// <summary>Das Flat File, zu dem der Produkttyp der Gruppe gehört (cFlatFileName: keine Datei nennt die Spalte, gewählt).</summary>
        public string FlatFileName
        {
            get { return get("cFlatFileName", true); }
            set { set("cFlatFileName", value); }
        }
    }
}
