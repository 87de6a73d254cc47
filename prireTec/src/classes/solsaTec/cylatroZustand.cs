using prireTec.classes.Models.Retouren;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZustand: ein Artikelzustand, mit seinem Namen in der Standardsprache (tZustandSprache, cName).
    /// </summary>
    public partial class cylatroZustand : cylatroZustandBase, IArtikelZustand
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

        /// <summary>Der Name, unter dem der Zustand gezeigt wird (<see cref="Name" />).</summary>
        public string DisplayValue => Name;

        /// <summary>
        /// Ob Ware in diesem Zustand als Bestand geführt wird (nTyp). Die erste Version nennt keine Zahlen; sie folgen der
        /// Reihe nach.
        /// </summary>
        public enum Typ
        {
            NichtBestandsfuehrend = 0,
            Bestandsfuehrend = 1
        }

        public Typ nTyp
        {
            get { return (Typ)getInt("nTyp"); }
            set { set("nTyp", (int)value); }
        }

        public bool Bestandsfuehrend => nTyp == Typ.Bestandsfuehrend;

        /// <summary>Ob Ware in diesem Zustand auf den Artikel selbst (im Standardzustand) gebucht wird (nAufStandardBuchen = 1).</summary>
        public bool AufStandardBuchen => getInt("nAufStandardBuchen") == 1;

        /// <summary>Die Farbe, mit der der Zustand gezeigt wird (cFarbe).</summary>
        public string Color => get("cFarbe", true);
    }
}
