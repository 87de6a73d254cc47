/*
 * Shared base of pick lists: passes table and key columns to cylatroObject and exposes the
 * kPickliste column as an integer.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage einer Pickliste (tPickliste): ihr Schlüssel.
    /// </summary>
    public class cylatroPicklisteBase : cylatroObject
    {
        /// <summary>
        /// Protected, so derived types supply the table, as cylatroPickliste passes tPickliste with
        /// key kPickliste.
        /// </summary>
        protected cylatroPicklisteBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }
    }
}
