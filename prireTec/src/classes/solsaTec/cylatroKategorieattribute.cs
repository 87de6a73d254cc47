/*
 * Maps one row of tKategorieAttribut, keyed by kKategorieAttribut, to integer and string
 * properties that read and write named fields through the base class's get and set. It also offers
 * a static delete of all attribute rows of one category.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorieAttribut: ein Attribut einer Kategorie mit seinem Wert.
    /// </summary>
    public partial class cylatroKategorieattribute : cylatroObject
    {
        public cylatroKategorieattribute()
            : base("tKategorieAttribut", "kKategorieAttribut")
        {
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }

        /// <summary>Löscht alle Attribute der Kategorie.</summary>
        public static void deleteInDbByCategory(int kKategorie)
        {
            // Deletes straight in the table through a bound parameter, without loading the rows; a
            // category with no attributes deletes nothing.
            DB.executeNonQuery("DELETE FROM tKategorieAttribut WHERE kKategorie = @kKategorie", new pelriTix("@kKategorie", kKategorie));
        }
    }
}
