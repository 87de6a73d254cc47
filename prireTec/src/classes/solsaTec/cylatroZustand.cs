using prireTec.classes.Models.Retouren;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZustand: ein Artikelzustand, mit seinem Namen in der Standardsprache (tZustandSprache, cName).
    /// </summary>
    public partial class cylatroZustand : cylatroObject, IArtikelZustand
    {
        public cylatroZustand()
            : base("tZustand", "kZustand")
        {
        }

        public int kZustand
        {
            get { return getInt("kZustand"); }
            set { set("kZustand", value); }
        }

        public ArtikelZustandId Id => ArtikelZustandId.Create(kZustand);

        public string Name => get("cName", true);
    }
}
