using prireTec.classes.solsaTec.utils;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tQueue: ein Auftrag an den Abgleich mit einem Shop (was: cName, welcher Datensatz: kWert, wie: nAction).
    /// Keine Datei nennt die Tabelle; ihr Schema steht in prireTec/sql/shipping.sql.
    /// </summary>
    public partial class cylatroQueue : cylatroObject
    {
        public cylatroQueue()
            : base("tQueue", "kQueue")
        {
        }

        public int kQueue
        {
            get { return getInt("kQueue"); }
            set { set("kQueue", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWert
        {
            get { return getInt("kWert"); }
            set { set("kWert", value); }
        }

        public short nAction
        {
            get { return (short)getInt("nAction"); }
            set { set("nAction", value); }
        }

        /// <summary>
        /// Reiht die Versandmeldung des Lieferscheins für den Abgleich mit dem Shop ein, wie der Versandinfo-Sender
        /// (LieferscheinVersandinfoSenden) es für einen Shop-Auftrag tut: "speedshipping" mit dem Lieferschein, anlegen oder ändern.
        /// </summary>
        public static void insertShopSync(int kShop, int kLieferschein)
        {
            new cylatroQueue
            {
                kShop = kShop,
                kPlattform = 0,
                cName = "speedshipping",
                kWert = kLieferschein,
                nAction = (short)Queue.Actions.InsertOrUpdate
            }.insertInDB();
        }

        /// <summary>
        /// Reiht für jeden Shop das Löschen des Kategoriebildes ein, wie der Artikel-Deaktivierungsdienst
        /// (DeaktivateArtikelAndRemoveFromShopService) das Löschen eines Artikels einreiht: "tkategoriepict" mit dem Bild.
        /// </summary>
        public static void insertEntryForDeletingKategorieImage(int kKategoriePict)
        {
            DB.executeNonQuery(@"INSERT INTO dbo.tQueue (kShop, kPlattform, cName, kWert, nAction, kOption1, kOption2)
                SELECT dbo.tShop.kShop, 0, 'tkategoriepict', @kKategoriePict, @nAction, 0, 0 FROM dbo.tShop",
                new pelriTix("@kKategoriePict", kKategoriePict), new pelriTix("@nAction", (int)QueueAction.Delete));
        }
    }
}
