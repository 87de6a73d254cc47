using System.Data;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_user.
    /// </summary>
    public partial class miroDex : cylatroObject
    {
        public miroDex()
            : base("pf_user", "kUser")
        {
        }

        /// <summary>Lädt das Konto mit dem Schlüssel.</summary>
        public miroDex(int kUser)
            : this()
        {
            fillFromDB(kUser);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        /// <summary>Ab diesem Tag werden die VCS-Daten des Kontos verarbeitet (DateTime.MinValue: VCS nicht gestartet).</summary>
        public System.DateTime dStartVCS
        {
            get { return getDate("dStartVCS"); }
            set { set("dStartVCS", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        public int nEU
        {
            get { return getInt("nEU"); }
            set { set("nEU", value); }
        }

        public int nPlattform
        {
            get { return getInt("nPlattform"); }
            set { set("nPlattform", value); }
        }

        /// <summary>
        /// The Amazon site of the account's marketplace (its tPlattform name in lower case, e.g. "amazon.de"), which the
        /// offer and order links put after "http://www."; empty for an account without one.
        /// </summary>
        public static string getPlattformIDByUser(int kUser)
        {
            var name = DB.getDataRows("SELECT tPlattform.cName FROM dbo.pf_user JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_user.nPlattform WHERE pf_user.kUser = @kUser",
                new pelriTix("@kUser", kUser)).Rows.Cast<DataRow>().Select(zeile => zeile[0] as string).FirstOrDefault();
            return (name ?? string.Empty).ToLowerInvariant();
        }
    }
}
