/*
 * Maps a template folder row of tStatistikVorlageOrdner and loads a folder's direct subfolders.
 * Folders form a tree through kOberordner, which holds the parent's kStatistikVorlageOrdner.
 * getChildren goes down only one level, so a whole tree needs one further call per child folder.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikVorlageOrdner: ein Ordner der Statistikvorlagen, unter einem Oberordner (0 = oberste
    /// Ebene).
    /// </summary>
    public partial class cylatroStatistikvorlageordner : cylatroObject
    {
        public cylatroStatistikvorlageordner()
            : base("tStatistikVorlageOrdner", "kStatistikVorlageOrdner")
        {
        }

        public int kStatistikVorlageOrdner
        {
            get { return getInt("kStatistikVorlageOrdner"); }
            set { set("kStatistikVorlageOrdner", value); }
        }

        public int kOberordner
        {
            get { return getInt("kOberordner"); }
            set { set("kOberordner", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Ordner direkt unter dem Ordner, nach Name.</summary>
        public static cylatroStatistikvorlageordnerList getChildren(int kOberordner)
        {
            var lOrdner = new cylatroStatistikvorlageordnerList();
            // Pass 0 to get the top-level folders; the order is by cName only, with no nSort as
            // the template list uses.
            lOrdner.fillListFromDB("SELECT * FROM tStatistikVorlageOrdner WHERE kOberordner = @kOberordner ORDER BY cName", true,
                new pelriTix("@kOberordner", kOberordner));
            return lOrdner;
        }
    }
}
