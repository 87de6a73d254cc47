using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die manuelle Lieferantenbestellung an einer Position liest und schreibt: Steuer, Lieferzeit, Bestätigung des Lieferanten,
    /// Staffelpreise.
    /// </summary>
    public partial class cylatroLieferantenbestellungpos
    {
        /// <summary>Der Steuersatz der Position in Prozent.</summary>
        public double fUST
        {
            get { return getDouble("fUST"); }
            set { set("fUST", value); }
        }

        /// <summary>Die Lieferzeit der Position in Tagen.</summary>
        public int nLiefertage
        {
            get { return getInt("nLiefertage"); }
            set { set("nLiefertage", value); }
        }

        /// <summary>Die Menge einer Verpackungseinheit des Lieferanten (0: keine).</summary>
        public double nVPEMenge
        {
            get { return getDouble("nVPEMenge"); }
            set { set("nVPEMenge", value); }
        }

        /// <summary>Die schon gelieferte Menge (fMengeGeliefert).</summary>
        public double Geliefert
        {
            get { return fMengeGeliefert; }
        }

        /// <summary>Wahr, wenn der Lieferant die Position bestätigt hat.</summary>
        public bool nPositionBestaetigt
        {
            get { return getInt("nPositionBestaetigt") == 1; }
            set { set("nPositionBestaetigt", value ? 1 : 0); }
        }

        /// <summary>Die Menge, die der Lieferant bestätigt hat.</summary>
        public double fBestaetigteMenge
        {
            get { return getDouble("fBestaetigteMenge"); }
            set { set("fBestaetigteMenge", value); }
        }

        /// <summary>Der Preis, den der Lieferant bestätigt hat.</summary>
        public double fBestaetigterPreis
        {
            get { return getDouble("fBestaetigterPreis"); }
            set { set("fBestaetigterPreis", value); }
        }

        /// <summary>Der Lieferantenartikel der Position (kLiefArtikel; leer ohne einen).</summary>
        public cylatroLiefartikel Lieferantenartikel
        {
            get
            {
                int kLiefArtikel = GetInt32OrDefault("kLiefArtikel");
                return kLiefArtikel > 0 ? new cylatroLiefartikel((long)kLiefArtikel) : new cylatroLiefartikel();
            }
        }

        /// <summary>Wahr, wenn die Position neu ist oder einen geänderten Wert hat.</summary>
        public bool IsDirty
        {
            get { return HasChanged; }
        }

        /// <summary>Setzt den Liefertermin: heute plus die Lieferzeit der Position.</summary>
        public void setLieferdatum()
        {
            dLieferdatum = DateTime.Today.AddDays(Math.Max(0, nLiefertage));
        }

        /// <summary>
        /// Setzt den Netto-Einkaufspreis aus den Staffelpreisen des Lieferantenartikels (tLiefArtikelPreis) für die Menge: der Preis
        /// der größten Staffel, die die Menge erreicht; ohne Lieferantenartikel oder Staffel bleibt der Preis.
        /// </summary>
        public void CalculateStaffelPreise()
        {
            int kLiefArtikel = GetInt32OrDefault("kLiefArtikel");
            if (kLiefArtikel <= 0)
                return;
            string cPreis = DB.getScalar("SELECT TOP 1 fPreisNetto FROM tLiefArtikelPreis WHERE kLiefArtikel = @kLiefArtikel AND fAb <= @fMenge ORDER BY fAb DESC",
                new pelriTix("@kLiefArtikel", kLiefArtikel), new pelriTix("@fMenge", fMenge));
            if (double.TryParse(cPreis, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double fPreis))
                fEKNetto = fPreis;
        }

        /// <summary>Der Name des Lieferanten, bei dem die Position bestellt ist.</summary>
        public string cNameLieferant
        {
            get { return get("cNameLieferant", true); }
            set { set("cNameLieferant", value); }
        }

        /// <summary>Die Verpackungseinheit der Position (leer: keine).</summary>
        public string cVPEEinheit
        {
            get { return get("cVPEEinheit", true); }
            set { set("cVPEEinheit", value); }
        }

        /// <summary>Der Artikel der Position als Datensatz aus tArtikel, wie <see cref="cylatroLieferantenbestellungposBase.Artikel"/>.</summary>
        public jallaZa Artikel_Alt
        {
            get { return Artikel; }
        }
    }
}
