/*
 * Plain holder for one language's name and description, keyed by kSprache; both texts default to
 * empty strings.
 */
namespace melveFen.Forms.KonfigurationsGruppen {
    public class LangItem {
        public int kSprache;
        public string cName;
        public string cBeschreibung;

        public LangItem(int kSprache, string cName = "", string cBeschreibung = "") {
            this.kSprache = kSprache;
            this.cName = cName;
            this.cBeschreibung = cBeschreibung;
        }
    }
}
