namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieRabatt: der Rabatt der Kategorie für die Kundengruppe im Shop (0: in der Wawi).
    /// </summary>
    public class cylatroKategorierabatt : cylatroObject
    {
        public cylatroKategorierabatt()
            : base("tKategorieRabatt", "kKategorie", "kKundenGruppe", "kShop")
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

        /// <summary>Der Rabatt in Prozent.</summary>
        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }

        /// <summary>Löscht die Rabatte der Kategorie in allen Shops und in der Wawi.</summary>
        public static void deleteByKategorie(int kKategorie)
        {
            DB.executeCommandSQL("DELETE FROM tKategorieRabatt WHERE kKategorie = @kKategorie", new pelriTix("@kKategorie", kKategorie));
        }
    }
}
