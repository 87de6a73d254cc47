/*
 * Holds the key and name of a tWarenLager record by reading and writing named columns through the
 * cylatroObject accessors, while derived classes pick the table and key columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tWarenLager: Schlüssel und Name des Lagers.
    /// </summary>
    public partial class cylatroWarenlagerBase : cylatroObject
    {
        /// <summary>
        /// Protected, so only subclasses build it, passing their table and key names.
        /// </summary>
        protected cylatroWarenlagerBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }
    }
}
