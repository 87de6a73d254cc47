/*
 * Maps one row of tRMRetourePos onto typed properties through the inherited getters and set. The
 * keys kRMRetoure, kArtikel, kLieferscheinPos, kRMGrund, kZustand and kRMStatus link the position
 * to other tables, and Artikel and Retoure turn two of them into objects on each read.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMRetourePos: ein zurückgegebener Artikel einer Retoure, mit Menge, Grund, Zustand und Status.
    /// </summary>
    public partial class cylatroRmretourepos : cylatroObject
    {
        public cylatroRmretourepos()
            : base("tRMRetourePos", "kRMRetourePos")
        {
        }

        /// <summary>Lädt die Position mit dem Schlüssel.</summary>
        public cylatroRmretourepos(int kRMRetourePos)
            : this()
        {
            fillFromDB(kRMRetourePos);
        }

        public int kRMRetourePos
        {
            get { return getInt("kRMRetourePos"); }
            set { set("kRMRetourePos", value); }
        }

        public int kRMRetoure
        {
            get { return getInt("kRMRetoure"); }
            set { set("kRMRetoure", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// The LieferscheinPos getter loads the cylatroLieferscheinpos only when this value is
        /// greater than 0; 0 or less gives an unloaded, empty object.
        /// </summary>
        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public int kRMGrund
        {
            get { return getInt("kRMGrund"); }
            set { set("kRMGrund", value); }
        }

        /// <summary>
        /// cylatroRmretoureposList.SetNewZustandForRetourePositionen rewrites kZustand in bulk, so
        /// an instance loaded earlier can hold a value the table no longer has.
        /// </summary>
        public int kZustand
        {
            get { return getInt("kZustand"); }
            set { set("kZustand", value); }
        }

        public int kRMStatus
        {
            get { return getInt("kRMStatus"); }
            set { set("kRMStatus", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        /// <summary>Der Kommentar zum Zustand der zurückgekommenen Ware.</summary>
        public string cZustandKommentar
        {
            get { return get("cZustandKommentar", true); }
            set { set("cZustandKommentar", value); }
        }

        /// <summary>
        /// Artikel and Retoure create a fresh object from the current key on every read. Nothing is
        /// cached, so changes made through one read are not seen by the next.
        /// </summary>
        public jallaZa Artikel => new jallaZa(kArtikel);

        public cylatroRmretoure Retoure => new cylatroRmretoure(kRMRetoure);
    }
}
