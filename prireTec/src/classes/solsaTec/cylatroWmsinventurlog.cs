using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSInventurLog: eine Zählung einer WMS-Inventur.
    /// </summary>
    public partial class cylatroWmsinventurlog : cylatroObject
    {
        public cylatroWmsinventurlog()
            : base("tWMSInventurLog", "kWMSInventurLog")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Der gezählte Artikel (aus kArtikel).</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel); }
        }

        public int kWmsInventurlog
        {
            get { return getInt("kWMSInventurLog"); }
            set { set("kWMSInventurLog", value); }
        }

        public string cCharge
        {
            get { return get("cCharge", true); }
            set { set("cCharge", value); }
        }

        public DateTime dMHD
        {
            get { return getDate("dMHD"); }
            set { set("dMHD", value); }
        }

        public int kWarenlagerPlatz
        {
            get { return getInt("kWarenlagerPlatz"); }
            set { set("kWarenlagerPlatz", value); }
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

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        /// <summary>Der Unterschied der gezählten Menge zum Bestand.</summary>
        public double fDifferenz
        {
            get { return getDouble("fDifferenz"); }
            set { set("fDifferenz", value); }
        }

        /// <summary>0: eine Zählung; 1: der Sollbestand der Inventur.</summary>
        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }

        /// <summary>
        /// Die Bedingung auf dieselbe Zählung: Inventur, Lagerplatz, Artikel, Charge und MHD, Typ Zählung.
        /// </summary>
        internal string BedingungGleicheZaehlung(List<pelriTix> lParameter)
        {
            bool bMHD = memberExists("dMHD") && get("dMHD", true) != "";
            lParameter.Add(new pelriTix("@kWmsInventur", kWmsInventur));
            lParameter.Add(new pelriTix("@kWarenlagerPlatz", kWarenlagerPlatz));
            lParameter.Add(new pelriTix("@kArtikel", kArtikel));
            lParameter.Add(new pelriTix("@cCharge", cCharge ?? ""));
            lParameter.Add(new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
            return "kWmsInventur = @kWmsInventur AND kWarenlagerPlatz = @kWarenlagerPlatz AND kArtikel = @kArtikel AND nTyp = 0 " +
                "AND ISNULL(cCharge, '') = @cCharge AND " + (bMHD ? "CONVERT(DATE, dMHD) = @dMHD" : "dMHD IS NULL");
        }

        /// <summary>
        /// Schreibt die Zählung. Gibt es sie für Artikel, Charge und MHD auf dem Platz schon, wird mit
        /// <paramref name="bNurWennNeu"/> nichts geschrieben (falsch), sonst ihre Menge ersetzt (<paramref name="bErsetzen"/>) oder
        /// um diese erhöht. <paramref name="kWarenLager"/> und <paramref name="bAusListe"/> geben die Aufrufer mit; sie wirken nicht.
        /// </summary>
        public bool createNewLog(int kWarenLager, bool bNurWennNeu, bool bErsetzen, bool bAusListe)
        {
            var lParameter = new List<pelriTix>();
            var oVorhanden = new cylatroWmsinventurlog();
            if (!oVorhanden.fillFromDB("SELECT * FROM tWmsInventurlog WHERE " + BedingungGleicheZaehlung(lParameter), lParameter.ToArray()))
            {
                insertInDB();
                return true;
            }
            if (bNurWennNeu)
                return false;
            oVorhanden.fAnzahl = bErsetzen ? fAnzahl : oVorhanden.fAnzahl + fAnzahl;
            oVorhanden.dZeitstempel = dZeitstempel;
            oVorhanden.kBenutzer = kBenutzer;
            oVorhanden.updateInDB();
            return true;
        }

        /// <summary>Setzt die gezählte Menge und den Unterschied zum Bestand der Zählung; gibt die Zahl der geänderten Zeilen zurück.</summary>
        public static int UpdateAnzahl(int kWmsInventurlog, double fAnzahl, double fDifferenz)
        {
            return DB.executeCommandSQL("UPDATE tWMSInventurLog SET fAnzahl = @fAnzahl, fDifferenz = @fDifferenz WHERE kWMSInventurLog = @kWMSInventurLog",
                new pelriTix("@fAnzahl", fAnzahl), new pelriTix("@fDifferenz", fDifferenz), new pelriTix("@kWMSInventurLog", kWmsInventurlog));
        }
    }
}
