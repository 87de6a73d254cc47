using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Tools
{
    /// <summary>
    /// Füllt die Variablen (<c>$#Name#$</c>) einer Textvorlage aus den Datensätzen, deren Schlüssel der Aufrufer übergibt
    /// (not in the first commit; written from its caller, the shipping mail factory, which passes the customer, company,
    /// order, newest package and delivery note). The variables are the ones the first commit's templates name whose value
    /// these records hold: the customer's, the order's delivery address (<c>Kunde_Liefer_…</c>), the company's and the
    /// delivery note's; <c>$#Zeilenumbruch#$</c> is a line break. A variable that none of them gives stays as it is.
    /// </summary>
    public class TextvorlagenFuellen
    {
        private static readonly Regex Variable = new Regex(@"\$#(?<name>[A-Za-z0-9_]+)#\$");

        private readonly Dictionary<string, Func<string>> _werte;

        /// <summary>
        /// Die Schlüssel der Datensätze; 0: keiner. The second, fifth and eighth key: every caller passes 0 and no file says
        /// what they key, so they are not read; nor is <paramref name="kVersand"/>, as no variable of the first commit's
        /// templates names a package's field.
        /// </summary>
        public TextvorlagenFuellen(int kKunde, int kZweiter, int kFirma, int kBestellung, int kFuenfter, int kVersand, int kLieferschein, int kAchter)
        {
            var kunde = new Lazy<cylatroKunde>(() => new cylatroKunde(kKunde));
            var firma = new Lazy<cylatroFirma>(() => new cylatroFirma(kFirma));
            var lieferschein = new Lazy<cylatroLieferschein>(() => new cylatroLieferschein(kLieferschein));
            var lieferadresse = new Lazy<cylatroLieferadresse>(() =>
            {
                var adresse = new cylatroLieferadresse();
                int kAuftrag = kBestellung > 0 ? kBestellung : kLieferschein > 0 ? lieferschein.Value.kBestellung : 0;
                if (kAuftrag > 0)
                    adresse.fillFromDB(new cylatroBestellung(kAuftrag).kLieferAdresse);
                return adresse;
            });

            _werte = new Dictionary<string, Func<string>>(StringComparer.OrdinalIgnoreCase)
            {
                ["Zeilenumbruch"] = () => Environment.NewLine,
                ["Kunde_KdNr"] = () => kunde.Value.cKundenNr,
                ["Kunde_EMail"] = () => kunde.Value.cEMail,
                ["Kunde_Tel"] = () => kunde.Value.cTel,
                ["Kunde_Fax"] = () => kunde.Value.cFax,
                ["Kunde_UStID"] = () => kunde.Value.cUSTID,
                ["Kunde_Rechnung_Firma"] = () => kunde.Value.cFirma,
                ["Kunde_Liefer_Vorname"] = () => lieferadresse.Value.cVorname,
                ["Kunde_Liefer_Nachname"] = () => lieferadresse.Value.cName,
                ["Kunde_Liefer_VornameName"] = () => (lieferadresse.Value.cVorname + " " + lieferadresse.Value.cName).Trim(),
                ["Kunde_Liefer_Firma"] = () => lieferadresse.Value.cFirma,
                ["Kunde_Liefer_Firmenzusatz"] = () => lieferadresse.Value.cZusatz,
                ["Kunde_Liefer_Zusatz"] = () => lieferadresse.Value.cAdressZusatz,
                ["Kunde_Liefer_Strasse"] = () => lieferadresse.Value.cStrasse,
                ["Kunde_Liefer_StrasseOHNr"] = () => Strasse(lieferadresse.Value.cStrasse).Item1,
                ["Kunde_Liefer_HausNr"] = () => Strasse(lieferadresse.Value.cStrasse).Item2,
                ["Kunde_Liefer_PLZ"] = () => lieferadresse.Value.cPLZ,
                ["Kunde_Liefer_Ort"] = () => lieferadresse.Value.cOrt,
                ["Kunde_Liefer_LandISO"] = () => lieferadresse.Value.cISO,
                ["Kunde_Liefer_Tel"] = () => lieferadresse.Value.cTel,
                ["Firma_Name"] = () => firma.Value.cName,
                ["Firma_Inhaber"] = () => firma.Value.cUnternehmer,
                ["Firma_StrasseOHNr"] = () => Strasse(firma.Value.cStrasse).Item1,
                ["Firma_HausNr"] = () => Strasse(firma.Value.cStrasse).Item2,
                ["Firma_PLZ"] = () => firma.Value.cPLZ,
                ["Firma_Ort"] = () => firma.Value.cOrt,
                ["Firma_Tel"] = () => firma.Value.cTel,
                ["Firma_Fax"] = () => firma.Value.cFax,
                ["Firma_EMail"] = () => firma.Value.cEMail,
                ["Firma_UStID"] = () => firma.Value.cUSTID,
                ["Lieferschein_Nummer"] = () => lieferschein.Value.cLieferscheinNr,
                ["Lieferschein_InterneNummer"] = () => kLieferschein.ToString(CultureInfo.InvariantCulture),
                ["Lieferschein_Datum_YYYYMMDD"] = () => lieferschein.Value.dErstellt.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Die Vorlage zu einem Auftrag und seinem Lieferschein, wie der alte Versanddatenexport sie füllt: der Kunde, die
        /// Firma und die Lieferadresse des Auftrags, der Lieferschein.
        /// </summary>
        public TextvorlagenFuellen(cylatroBestellung oBestellung, cylatroLieferschein oLieferschein)
            : this(oBestellung?.tKunde_kKunde ?? 0, 0, oBestellung?.kFirma ?? 0, oBestellung?.kBestellung ?? 0, 0, 0, oLieferschein?.kLieferschein ?? 0, 0)
        {
            Bestellung = oBestellung;
            Lieferschein = oLieferschein;
        }

        /// <summary>Der Auftrag, zu dem die Vorlage gefüllt wird (null beim Konstruktor mit Schlüsseln).</summary>
        public cylatroBestellung Bestellung { get; }

        /// <summary>Der Lieferschein, zu dem die Vorlage gefüllt wird (null beim Konstruktor mit Schlüsseln).</summary>
        public cylatroLieferschein Lieferschein { get; }

        /// <summary>Der Name der Versandart des Auftrags; leer ohne Auftrag oder Versandart.</summary>
        public string GetVersandArt()
        {
            if (Bestellung == null || Bestellung.tVersandArt_kVersandArt <= 0)
                return string.Empty;
            return DB.getScalar("SELECT cName FROM tVersandArt WHERE kVersandArt = @kVersandArt",
                new pelriTix("@kVersandArt", Bestellung.tVersandArt_kVersandArt)) ?? string.Empty;
        }

        /// <summary>Der Name der Zahlungsart des Auftrags; leer ohne Auftrag oder Zahlungsart.</summary>
        public string GetZahlungsart()
        {
            if (Bestellung == null)
                return string.Empty;
            return DB.getScalar("SELECT tZahlungsArt.cName FROM tBestellung JOIN tZahlungsArt ON tZahlungsArt.kZahlungsArt = tBestellung.kZahlungsArt WHERE tBestellung.kBestellung = @kBestellung",
                new pelriTix("@kBestellung", Bestellung.kBestellung)) ?? string.Empty;
        }

        /// <summary>Füllt die Variablen des Textes; ein leerer Text bleibt leer.</summary>
        public void FuelleVariablen(string cText, out string cErgebnis)
        {
            cErgebnis = string.IsNullOrEmpty(cText)
                ? string.Empty
                : Variable.Replace(cText, treffer => _werte.TryGetValue(treffer.Groups["name"].Value, out var wert) ? wert() ?? string.Empty : treffer.Value);
        }

        /// <summary>The street without its house number, and the number: the last word where it holds a digit.</summary>
        private static Tuple<string, string> Strasse(string cStrasse)
        {
            cStrasse = (cStrasse ?? string.Empty).Trim();
            int leer = cStrasse.LastIndexOf(' ');
            return leer > 0 && Regex.IsMatch(cStrasse.Substring(leer + 1), @"\d")
                ? Tuple.Create(cStrasse.Substring(0, leer).Trim(), cStrasse.Substring(leer + 1))
                : Tuple.Create(cStrasse, string.Empty);
        }
    }
}
