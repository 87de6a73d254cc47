using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Verkaufsverwaltung;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Die Bedingungen, die der Filter einer Verkaufsliste (<see cref="VorgangFilter"/>) ihrer Abfrage gibt, mit ihren
    /// Parametern: Zeitraum, Firma, Zahlungsart und die Suchen nach Vorgang, Kunde und Position.
    /// </summary>
    internal class VorgangAbfrage
    {
        private readonly List<string> _bedingungen = new List<string>();
        private readonly List<pelriTix> _parameter = new List<pelriTix>();

        /// <param name="tabelle">Die Tabelle des Vorgangs in der Abfrage (mit dErstellt, kFirma, kZahlungsart).</param>
        /// <param name="vorgangSpalten">Was die Vorgangssuche vergleicht, wenn in ihr kein Feld gewählt ist.</param>
        /// <param name="kundeSpalten">Was die Kundensuche vergleicht, wenn in ihr kein Feld gewählt ist.</param>
        /// <param name="positionen">Die Positionen des Vorgangs als Abfrage, deren Bedingung {0} die Positionssuche einsetzt.</param>
        /// <param name="art">Was jeder Vorgang der Liste erfüllt (ohne Wert des Benutzers), oder null.</param>
        public VorgangAbfrage(VorgangFilter filter, string tabelle, string[] vorgangSpalten, string[] kundeSpalten, string positionen, string art = null)
        {
            if (art != null)
                _bedingungen.Add(art);
            if (filter.Zeitraum?.Von != null)
                Wo(tabelle + ".dErstellt >= {0}", filter.Zeitraum.Von.Value);
            if (filter.Zeitraum?.Bis != null)
                Wo(tabelle + ".dErstellt <= {0}", filter.Zeitraum.Bis.Value);
            if (filter.Firma != 0)
                Wo(tabelle + ".kFirma = {0}", filter.Firma);
            if (filter.Zahlungsart != 0)
                Wo(tabelle + ".kZahlungsart = {0}", filter.Zahlungsart);
            Suche(filter.VorgangSuche, "{0}", vorgangSpalten);
            Suche(filter.KundeSuche, "{0}", kundeSpalten);
            Suche(filter.PositionSuche, "EXISTS (" + positionen + ")", "cArtNr", "cName");
        }

        /// <summary>Die Bedingungen als WHERE-Teil; ohne Bedingung leer.</summary>
        public string Where => _bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", _bedingungen) : string.Empty;

        public pelriTix[] Parameter => _parameter.ToArray();

        /// <summary>Eine Bedingung der Liste selbst; {0} nimmt den Wert als Parameter.</summary>
        public void Und(string bedingung, object wert) => Wo(bedingung, wert);

        /// <summary>Eine Bedingung der Liste selbst: <paramref name="spalte"/> ist einer der Werte, jeder als Parameter.</summary>
        public void UndIn(string spalte, IEnumerable<int> werte)
        {
            var namen = new List<string>();
            foreach (int wert in werte)
            {
                var name = "@p" + _parameter.Count;
                _parameter.Add(new pelriTix(name, wert));
                namen.Add(name);
            }
            _bedingungen.Add(spalte + " IN (" + string.Join(", ", namen) + ")");
        }

        private void Wo(string bedingung, object wert)
        {
            var name = "@p" + _parameter.Count;
            _parameter.Add(new pelriTix(name, wert));
            _bedingungen.Add(string.Format(bedingung, name));
        }

        private void Suche(SearchParameter suche, string rahmen, params string[] spalten)
        {
            if (suche == null || suche.IsEmpty)
                return;
            var name = "@p" + _parameter.Count;
            _parameter.Add(new pelriTix(name, suche.LikePattern));
            var vergleich = "(" + string.Join(" OR ", (suche.Fields.Count > 0 ? suche.Fields.Select(feld => feld.Spalte) : spalten).Select(spalte => spalte + " LIKE " + name)) + ")";
            _bedingungen.Add(rahmen.Replace("{0}", vergleich));
        }

        /// <summary>Die Spalten einer Adresse des Vorgangs (Tabelle <paramref name="adresse"/>), benannt mit <paramref name="praefix"/>.</summary>
        public static string AdressSpalten(string adresse, string praefix) =>
            string.Join(", ", new[] { "cFirma", "cZusatz", "cAnrede", "cTitel", "cVorname", "cName", "cStrasse", "cAdressZusatz", "cPLZ", "cOrt", "cBundesland", "cLand", "cISO", "cUstId" }
                .Select(spalte => adresse + "." + spalte + " AS " + praefix + spalte));

        /// <summary>Setzt die Adressen und was alle Vorgänge gemeinsam haben aus einer Zeile der Abfrage.</summary>
        public static void Fuellen(VerkaufsvorgangBase vorgang, DataRow row)
        {
            vorgang.Erstellt = row.Table.Columns.Contains("dErstellt") && !row.IsNull("dErstellt") ? Convert.ToDateTime(row["dErstellt"]) : (DateTime?)null;
            vorgang.KundeId = Zahl(row, "kKunde");
            vorgang.KundeNr = Text(row, "cKundenNr");
            vorgang.FirmaId = Zahl(row, "kFirma");
            vorgang.Waehrung = Text(row, "cWaehrung");
            vorgang.Plattform = Zahl(row, "kPlattform");
            vorgang.RechnungsadresseFirma = Text(row, "RacFirma");
            vorgang.RechnungsadresseVorname = Text(row, "RacVorname");
            vorgang.RechnungsadresseNachname = Text(row, "RacName");
            vorgang.RechnungsadresseStrasse = Text(row, "RacStrasse");
            vorgang.RechnungsadresseZusatz = Text(row, "RacZusatz");
            vorgang.RechnungsadresseAnrede = Text(row, "RacAnrede");
            vorgang.RechnungsadresseTitel = Text(row, "RacTitel");
            vorgang.RechnungsadresseAdressZusatz = Text(row, "RacAdressZusatz");
            vorgang.RechnungsadresseUstId = Text(row, "RacUstId");
            vorgang.RechnungsadressePlz = Text(row, "RacPLZ");
            vorgang.RechnungsadresseOrt = Text(row, "RacOrt");
            vorgang.RechnungsadresseBundesland = Text(row, "RacBundesland");
            vorgang.RechnungsadresseLand = Text(row, "RacLand");
            vorgang.RechnungsadresseLandIso = Text(row, "RacISO");
            vorgang.LieferadresseFirma = Text(row, "LacFirma");
            vorgang.LieferadresseVorname = Text(row, "LacVorname");
            vorgang.LieferadresseNachname = Text(row, "LacName");
            vorgang.LieferadresseStrasse = Text(row, "LacStrasse");
            vorgang.LieferadresseZusatz = Text(row, "LacZusatz");
            vorgang.LieferadresseAnrede = Text(row, "LacAnrede");
            vorgang.LieferadresseTitel = Text(row, "LacTitel");
            vorgang.LieferadresseAdressZusatz = Text(row, "LacAdressZusatz");
            vorgang.LieferadresseUstId = Text(row, "LacUstId");
            vorgang.LieferadressePlz = Text(row, "LacPLZ");
            vorgang.LieferadresseOrt = Text(row, "LacOrt");
            vorgang.LieferadresseBundesland = Text(row, "LacBundesland");
            vorgang.LieferadresseLand = Text(row, "LacLand");
            vorgang.LieferadresseLandIso = Text(row, "LacISO");
        }

        public static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : string.Empty;

        public static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;

        public static decimal Betrag(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDecimal(row[spalte]) : 0m;
    }
}
