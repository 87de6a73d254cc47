using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPlattform.
    /// </summary>
    public partial class cylatroPlattform : cylatroObject
    {
        public cylatroPlattform()
            : base("tPlattform", "nPlattform")
        {
        }

        /// <summary>Die Art einer Plattform (nPlattform, kPlattform der Artikelbilder).</summary>
        public enum PlattformTyp
        {
            /// <summary>No marketplace given (the offers to reconcile show it for an offer without one); the number is chosen.</summary>
            KeinTyp = 0,
            /// <summary>Von Hand erstellt (der Auftragsimport aus einer XML-Datei).</summary>
            UserErstellt = 1,
            /// <summary>Die eigene Plattform, die Wawi (kPlattform 1 der Bilder in tArtikelbildPlattform).</summary>
            Eigene = 1,
            SHOP = 2,
            /// <summary>eBay Plus; die Nummer nennt keine Datei.</summary>
            eBayPlus = 3,
            eBay = 30,
            /// <summary>Die Standardbilder des Artikels (die der eigenen Plattform, kPlattform 1), wie der Angebotsimport sie nennt.</summary>
            Standard = 1,
            /// <summary>Die Bilder eines eBay-Kontos (kPlattform 30 mit kEbayUser, README tArtikelBildPlattform).</summary>
            eBay_Store = 30,
            /// <summary>Ein Auftrag einer Kasse (die POS-Auftragsanlage, wo die Kasse ihn nicht als Wawi-Auftrag anlegen lässt); die Zahl ist gewählt, keine Datei nennt sie.</summary>
            POS = 10
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int nPlattform
        {
            get { return getInt("nPlattform"); }
            set { set("nPlattform", value); }
        }

        /// <summary>Der Name der Plattform <paramref name="nPlattform"/> (cName aus tPlattform); leer, wenn es sie nicht gibt.</summary>
        public static string GetDisplayName(int nPlattform)
        {
            var oPlattform = new cylatroPlattform();
            return oPlattform.fillFromDB("SELECT * FROM tPlattform WHERE nPlattform = @nPlattform", new pelriTix("@nPlattform", nPlattform)) ? oPlattform.cName : string.Empty;
        }

        /// <summary>
        /// Die Amazon-Marktplätze: die Plattformen aus tPlattform, deren Name mit "Amazon" beginnt (wie IAmazonPlattformService
        /// sie liest).
        /// </summary>
        public static IEnumerable<PlattformTyp> AlleAmazonPlattformen
        {
            get
            {
                return DB.getDataRows("SELECT nPlattform FROM tPlattform WHERE cName LIKE 'Amazon%'").Rows.Cast<DataRow>()
                         .Select(row => (PlattformTyp)Convert.ToInt32(row["nPlattform"])).ToList();
            }
        }

        /// <summary>Ob die Plattform <paramref name="nPlattform"/> ein Amazon-Marktplatz ist (eine der <see cref="AlleAmazonPlattformen"/>).</summary>
        public static bool IstAmazonPlattform(int nPlattform)
        {
            return AlleAmazonPlattformen.Contains((PlattformTyp)nPlattform);
        }

        /// <summary>Lädt die Plattform der Wawi selbst (nPlattform 1), mit ihrem Namen als keyName.</summary>
        public bool fillWithQuadeDorFromDb()
        {
            return fillFromDB("SELECT *, cName AS keyName FROM tPlattform WHERE nPlattform = 1");
        }
    }
}
