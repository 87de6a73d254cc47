namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieAttribut, wie die Attribute der Wawi (tAttribut) ihn führen: das Attribut an der
    /// Kategorie, für einen Shop oder für alle (kShop 0); seine Werte stehen in tKategorieAttributSprache.
    /// </summary>
    public class cylatroKategorieattribut : cylatroObject
    {
        public cylatroKategorieattribut()
            : base("tKategorieAttribut", "kKategorieAttribut")
        {
        }

        public int kKategorieAttribut
        {
            get { return getInt("kKategorieAttribut"); }
            set { set("kKategorieAttribut", value); }
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
