/*
 * Represents one WMS inventory row and adds two static helpers that work on its count log
 * tWmsInventurlog. One records a storage place as counted empty, and the other sums what booking
 * the inventory would post. Both take keys instead of an instance, so they can run without first
 * loading the inventory.
 */
using System;
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSInventur: eine Inventur eines WMS-Lagers.
    /// </summary>
    public partial class cylatroWmsinventur : cylatroObject
    {
        public cylatroWmsinventur()
            : base("tWMSInventur", "kWMSInventur")
        {
        }

        /// <summary>Lädt die Inventur mit dem Schlüssel.</summary>
        public cylatroWmsinventur(int kWmsInventur)
            : this()
        {
            // Chains to the parameterless constructor first so table and key column are set before
            // the row is read by key.
            fillFromDB(kWmsInventur);
        }

        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public int kWmsInventur
        {
            get { return getInt("kWmsInventur"); }
            set { set("kWmsInventur", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public DateTime dAngelegt
        {
            get { return getDate("dAngelegt"); }
            set { set("dAngelegt", value); }
        }

        /// <summary>
        /// Vermerkt den Lagerplatz in der Inventur als leer gezählt: eine Zählung (nTyp 0) ohne Artikel mit der Menge 0.
        /// </summary>
        public static void setWMSInventurlogWhenEmpty(int kBenutzer, int kWmsInventur, int kWarenLagerPlatz)
        {
            // The empty count has no article, amount 0 and difference 0. It adds nothing to either
            // sum in getInventurBuchMengen, while nTyp 0 still marks it as a count and not a
            // target stock.
            DB.executeCommandSQL("INSERT INTO tWmsInventurlog (kWarenlagerPlatz, kArtikel, fAnzahl, dZeitstempel, kBenutzer, fDifferenz, nTyp, kWmsInventur) " +
                "VALUES (@kWarenlagerPlatz, NULL, 0, GETDATE(), @kBenutzer, 0, 0, @kWmsInventur)",
                new pelriTix("@kWarenlagerPlatz", kWarenLagerPlatz), new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWmsInventur", kWmsInventur));
        }

        /// <summary>Was das Buchen der Inventur bucht: [0] die gezählte Menge (fAnzahl), [1] die Differenz zum Bestand (fDifferenz).</summary>
        public static double[] getInventurBuchMengen(int kWmsInventur)
        {
            // ISNULL around each SUM turns an inventory with no log rows into 0 and 0 instead of
            // NULL. For example, rows with fAnzahl 3 and 5 and fDifferenz -1 and 2 give [8, 1].
            System.Data.DataRow oZeile = DB.getSingleDataRow("SELECT ISNULL(SUM(fAnzahl), 0) AS fAnzahl, ISNULL(SUM(fDifferenz), 0) AS fDifferenz FROM tWmsInventurlog " +
                "WHERE kWmsInventur = @kWmsInventur", new pelriTix("@kWmsInventur", kWmsInventur));
            // If no row comes back, new double[2] yields [0, 0], the same two-element shape as the
            // normal result.
            return oZeile == null ? new double[2] : new[] { System.Convert.ToDouble(oZeile["fAnzahl"]), System.Convert.ToDouble(oZeile["fDifferenz"]) };
        }
    }
}
