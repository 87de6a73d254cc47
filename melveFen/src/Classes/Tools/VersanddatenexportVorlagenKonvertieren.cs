using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Tools
{
    /// <summary>
    /// Converts old shipping export templates (tAdressExportVorlage with its fields) into templates of the new shipping data
    /// export (tExportvorlage), whose file name, header and line are templates of the shipping data renderer over the delivery
    /// note (<c>Lieferschein</c>) with the filters of its engine (not in the first commit; written from 036's
    /// <c>CYLATRO_VersanddatenexportvorlagenKonvertieren</c>, the old export <c>cylatroVersandDatenExport</c> and the new
    /// export's renderer and filters). A field becomes its prefix, value (its default where the value is empty) and suffix,
    /// cut to its length; the fields are joined by the template's separator, the header by their names where the old template
    /// has one. The old variables become the renderer's members of the same records as the text filler
    /// (<see cref="TextvorlagenFuellen"/>) reads them, street and phone parts through the engine's filters
    /// (<c>ohneHausnummer</c>, <c>nurHausnummer</c>, <c>nurVorwahl</c>, <c>ohneVorwahl</c>), dates through <c>datum</c>;
    /// a variable the filler does not know stays as it is.
    /// </summary>
    public class VersanddatenexportVorlagenKonvertieren
    {
        private static readonly Regex Variable = new Regex(@"\$#(?<name>[A-Za-z0-9_]+)#\$");

        private const string Lieferadresse = "Lieferschein.Auftrag.Lieferadresse.";
        private const string Kunde = "Lieferschein.Auftrag.Kunde.";
        private const string Firma = "Lieferschein.Auftrag.Firma.";

        /// <summary>The renderer's expressions of the old variables.</summary>
        private static readonly Dictionary<string, string[]> Ausdruecke = new Dictionary<string, string[]>(System.StringComparer.OrdinalIgnoreCase)
        {
            ["Kunde_KdNr"] = new[] { Kunde + "cKundenNr" },
            ["Kunde_EMail"] = new[] { Kunde + "cEMail" },
            ["Kunde_Tel"] = new[] { Kunde + "cTel" },
            ["Kunde_Tel_Vorwahl"] = new[] { Kunde + "cTel | nurVorwahl" },
            ["Kunde_Tel_Ohne_Vorwahl"] = new[] { Kunde + "cTel | ohneVorwahl" },
            ["Kunde_Fax"] = new[] { Kunde + "cFax" },
            ["Kunde_UStID"] = new[] { Kunde + "cUSTID" },
            ["Kunde_Rechnung_Firma"] = new[] { Kunde + "cFirma" },
            ["Kunde_Liefer_Vorname"] = new[] { Lieferadresse + "cVorname" },
            ["Kunde_Liefer_Nachname"] = new[] { Lieferadresse + "cName" },
            ["Kunde_Liefer_VornameName"] = new[] { Lieferadresse + "cVorname | Append: ' ' | Append: " + Lieferadresse + "cName | Strip" },
            ["Kunde_Liefer_Firma"] = new[] { Lieferadresse + "cFirma" },
            ["Kunde_Liefer_Firmenzusatz"] = new[] { Lieferadresse + "cZusatz" },
            ["Kunde_Liefer_Zusatz"] = new[] { Lieferadresse + "cAdressZusatz" },
            ["Kunde_Liefer_Strasse"] = new[] { Lieferadresse + "cStrasse" },
            ["Kunde_Liefer_StrasseOHNr"] = new[] { Lieferadresse + "cStrasse | ohneHausnummer" },
            ["Kunde_Liefer_HausNr"] = new[] { Lieferadresse + "cStrasse | nurHausnummer" },
            ["Kunde_Liefer_PLZ"] = new[] { Lieferadresse + "cPLZ" },
            ["Kunde_Liefer_Ort"] = new[] { Lieferadresse + "cOrt" },
            ["Kunde_Liefer_LandISO"] = new[] { Lieferadresse + "cISO" },
            ["Kunde_Liefer_Tel"] = new[] { Lieferadresse + "cTel" },
            ["Firma_Name"] = new[] { Firma + "cName" },
            ["Firma_Inhaber"] = new[] { Firma + "cUnternehmer" },
            ["Firma_StrasseOHNr"] = new[] { Firma + "cStrasse | ohneHausnummer" },
            ["Firma_HausNr"] = new[] { Firma + "cStrasse | nurHausnummer" },
            ["Firma_PLZ"] = new[] { Firma + "cPLZ" },
            ["Firma_Ort"] = new[] { Firma + "cOrt" },
            ["Firma_Tel"] = new[] { Firma + "cTel" },
            ["Firma_Fax"] = new[] { Firma + "cFax" },
            ["Firma_EMail"] = new[] { Firma + "cEMail" },
            ["Firma_UStID"] = new[] { Firma + "cUSTID" },
            ["Lieferschein_Nummer"] = new[] { "Lieferschein.cLieferscheinNr" },
            ["Lieferschein_InterneNummer"] = new[] { "Lieferschein.kLieferschein" },
            ["Lieferschein_Datum_YYYYMMDD"] = new[] { "Lieferschein.dErstellt | datum: 'yyyyMMdd'" }
        };

        /// <summary>The old path's date and time parts (unpadded, as the old export filled them) as the renderer's date.</summary>
        private static readonly Dictionary<string, string> Pfadteile = new Dictionary<string, string>
        {
            ["[Tag]"] = "%d",
            ["[Monat]"] = "%M",
            ["[Jahr]"] = "yyyy",
            ["[JJ]"] = "yy",
            ["[Minute]"] = "%m",
            ["[Stunde]"] = "%H"
        };

        /// <summary>
        /// Converts the given template: saves a new shipping data export template of its name and description, its fields
        /// as the file's line, their names as its header, its path as the file name, an existing file overwritten as the
        /// old export did.
        /// </summary>
        public void Konvertieren(cylatroAdressexportvorlage oVorlage)
        {
            var lFelder = new cylatroAdressexportfelderList();
            lFelder.fillListFromDB("WHERE kAdressExportVorlage = @kAdressExportVorlage ORDER BY nFeldNr", true,
                new pelriTix("@kAdressExportVorlage", oVorlage.kAdressExportVorlage));
            List<cylatroAdressexportfelder> lSortiert = lFelder.ToList();

            cylatroExportvorlage oNeu = cylatroExportvorlage.CreateNew(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten);
            oNeu.cName = oVorlage.cName;
            oNeu.cBeschreibung = oVorlage.cBeschreibung;
            oNeu.cFilenameTemplate = Dateiname(oVorlage.cPfad);
            oNeu.cHeaderTemplate = oVorlage.nKopfzeile == 0 ? string.Empty : string.Join(oVorlage.cTrennzeichen, lSortiert.Select(oFeld => oFeld.cName));
            oNeu.cBodyTemplate = string.Join(oVorlage.cTrennzeichen, lSortiert.Select(Feld));
            oNeu.nExistingFileAction = cylatroExportvorlage.ExistingFileActions.OverwriteFiles;
            oNeu.insertInDB();
        }

        private static string Dateiname(string cPfad)
        {
            return Pfadteile.Aggregate(cPfad ?? string.Empty, (cText, oTeil) => cText.Replace(oTeil.Key, "{{ Datum.Jetzt | datum: '" + oTeil.Value + "' }}"));
        }

        /// <summary>
        /// A field: its value where it names no variable, else captured, its default where empty, prefix and suffix, cut to
        /// its length (0: any).
        /// </summary>
        private static string Feld(cylatroAdressexportfelder oFeld)
        {
            string cWert = oFeld.cWert ?? string.Empty;
            if (!Variable.IsMatch(cWert) || !Variable.Matches(cWert).Cast<Match>().Any(oTreffer => Ausdruecke.ContainsKey(oTreffer.Groups["name"].Value)))
            {
                string cFeld = oFeld.cPrefix + (string.IsNullOrEmpty(cWert) ? oFeld.cStandardWert : cWert) + oFeld.cSuffix;
                return oFeld.nMaxlen > 0 && cFeld.Length > oFeld.nMaxlen ? cFeld.Substring(0, oFeld.nMaxlen) : cFeld;
            }

            string cName = "feld" + oFeld.nFeldNr;
            var oText = new StringBuilder("{% capture " + cName + " %}" + Text(cWert) + "{% endcapture %}");
            if (!string.IsNullOrEmpty(oFeld.cStandardWert))
                oText.Append("{% if " + cName + " == '' %}{% capture " + cName + " %}" + oFeld.cStandardWert + "{% endcapture %}{% endif %}");
            if (!string.IsNullOrEmpty(oFeld.cPrefix) || !string.IsNullOrEmpty(oFeld.cSuffix))
                oText.Append("{% capture " + cName + " %}" + oFeld.cPrefix + "{{ " + cName + " }}" + oFeld.cSuffix + "{% endcapture %}");
            oText.Append("{{ " + cName + (oFeld.nMaxlen > 0 ? " | Truncate: " + oFeld.nMaxlen + ", ''" : string.Empty) + " }}");
            return oText.ToString();
        }

        /// <summary>The text with each known variable as the renderer's expression.</summary>
        private static string Text(string cWert)
        {
            return Variable.Replace(cWert, oTreffer => Ausdruecke.TryGetValue(oTreffer.Groups["name"].Value, out string[] aAusdruecke)
                ? string.Join(" ", aAusdruecke.Select(cAusdruck => "{{ " + cAusdruck + " }}"))
                : oTreffer.Value);
        }
    }
}
