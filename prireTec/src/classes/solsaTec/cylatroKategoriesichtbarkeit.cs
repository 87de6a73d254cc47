namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieSichtbarkeit: die Kategorie ist im Shop für die Kundengruppe verborgen.
    /// </summary>
    public class cylatroKategoriesichtbarkeit : cylatroObject
    {
        public cylatroKategoriesichtbarkeit()
            : base("tKategorieSichtbarkeit", "kKategorie", "kKundenGruppe", "kShop")
        {
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Löscht die Sichtbarkeiten der Kategorie in allen Shops.</summary>
        public static void deleteByKategorie(int kKategorie)
        {
            DB.executeCommandSQL("DELETE FROM tKategorieSichtbarkeit WHERE kKategorie = @kKategorie", new pelriTix("@kKategorie", kKategorie));
        }
    }
}
