using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using CYLATRO.Statistik.Oeffentlich.Models;
using prireTec;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The statistics' own templates, kept in dbo.tStatistikvorlage as this project chose (README: the statistics
    /// engine): the formula's key in kStatistikAuswertungstyp (the catalogue's keys, from 1001, beside the old
    /// statistics' evaluation types), the grouping and the fanning out by name in cSpaltennameX and cSpaltennameSeries,
    /// the period in cZeitraum (its type, for the last n units "Dynamisch;unit;n"), the folder in kStatistikVorlageOrdner;
    /// its filters in dbo.tStatistikSteuerelement, a row each: the filter's name, and "+" (kept) or "-" (left out) with
    /// the keys separated by ";".
    /// </summary>
    public sealed class EigeneVorlagenVerwaltung
    {
        public static EigeneVorlagenVerwaltung Instance { get; } = new EigeneVorlagenVerwaltung();

        /// <summary>The templates whose formula the catalogue holds, by name, with their filters.</summary>
        public List<StatistikAuswertungsVorlage> GetVorlagen()
        {
            var formeln = BaukastenAuswertungsModule.Alle.SelectMany(m => m.Kategorien).SelectMany(k => k.Formeln).Select(f => f.Id).ToList();
            var parameter = DB.CreateAnonymousParameters("Formel", formeln).ToArray();
            var vorlagen = DB.getDataRows(
                    "SELECT kStatistikVorlage, kStatistikAuswertungstyp, kStatistikVorlageOrdner, cName, cBeschreibung, cSpaltennameX, cSpaltennameSeries, cZeitraum"
                    + " FROM dbo.tStatistikvorlage WHERE kStatistikAuswertungstyp IN (" + string.Join(", ", parameter.Select(p => p.Name)) + ") ORDER BY cName",
                    parameter)
                .Rows.Cast<DataRow>()
                .Select(Lade)
                .ToList();
            if (vorlagen.Count == 0)
            {
                return vorlagen;
            }

            var schluessel = DB.CreateAnonymousParameters("Vorlage", vorlagen.Select(v => v.EigeneVorlagenId)).ToArray();
            foreach (DataRow zeile in DB.getDataRows(
                         "SELECT kStatistikVorlage, cName, cValue FROM dbo.tStatistikSteuerelement WHERE kStatistikVorlage IN ("
                         + string.Join(", ", schluessel.Select(p => p.Name)) + ")", schluessel).Rows)
            {
                var vorlage = vorlagen.First(v => v.EigeneVorlagenId == (int)zeile["kStatistikVorlage"]);
                var filter = vorlage.Auswertungsformel?.Modul.Filterspalten.Keys.FirstOrDefault(f => f.Name == zeile["cName"].ToString());
                var wert = zeile["cValue"].ToString();
                if (filter != null && wert.Length > 1)
                {
                    vorlage.FilterList.Add(new AusgewaehlterFilter(filter, wert.Substring(1).Split(';'), wert[0] == '-'));
                }
            }

            return vorlagen;
        }

        /// <summary>Stores the template with its filters: a new one (key 0) gets its key.</summary>
        public void SaveVorlage(StatistikAuswertungsVorlage vorlage)
        {
            var zeitraum = vorlage.BausteinZeitlicheEinschraenkung;
            var parameter = new[]
            {
                new pelriTix("@kStatistikVorlage", vorlage.EigeneVorlagenId),
                new pelriTix("@kStatistikAuswertungstyp", vorlage.Auswertungsformel.Id),
                new pelriTix("@kStatistikVorlageOrdner", vorlage.OrdnerId),
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@cName", vorlage.Name),
                new pelriTix("@cBeschreibung", vorlage.EigeneBeschreibung ?? string.Empty),
                new pelriTix("@cSpaltennameX", vorlage.GewaehlteGruppierung.Gruppierungsspalte.ToString()),
                new pelriTix("@cSpaltennameSeries", vorlage.GewaehlteAuffaecherung.Gruppierungsspalte.ToString()),
                new pelriTix("@cZeitraum", zeitraum.ZeitraumTemplateTyp == ZeitraumTemplateTyp.Dynamisch
                    ? "Dynamisch;" + zeitraum.DynamischerTyp + ";" + zeitraum.DynamischeAnzahl
                    : zeitraum.ZeitraumTemplateTyp.ToString())
            };
            if (vorlage.EigeneVorlagenId > 0)
            {
                DB.executeCommandSQL(
                    "UPDATE dbo.tStatistikvorlage SET kStatistikAuswertungstyp = @kStatistikAuswertungstyp, kStatistikVorlageOrdner = @kStatistikVorlageOrdner,"
                    + " cName = @cName, cBeschreibung = @cBeschreibung, cSpaltennameX = @cSpaltennameX, cSpaltennameSeries = @cSpaltennameSeries,"
                    + " cZeitraum = @cZeitraum WHERE kStatistikVorlage = @kStatistikVorlage", parameter);
                DB.executeCommandSQL("DELETE FROM dbo.tStatistikSteuerelement WHERE kStatistikVorlage = @kStatistikVorlage", parameter[0]);
            }
            else
            {
                vorlage.EigeneVorlagenId = Convert.ToInt32(DB.getScalar(
                    "INSERT INTO dbo.tStatistikvorlage (kStatistikAuswertungstyp, kStatistikVorlageOrdner, kBenutzer, cName, cBeschreibung, cSpaltennameX,"
                    + " cSpaltennameSeries, cZeitraum) VALUES (@kStatistikAuswertungstyp, @kStatistikVorlageOrdner, @kBenutzer, @cName, @cBeschreibung,"
                    + " @cSpaltennameX, @cSpaltennameSeries, @cZeitraum); SELECT CAST(SCOPE_IDENTITY() AS INT)", parameter));
            }

            foreach (var filter in vorlage.FilterList)
            {
                DB.executeCommandSQL("INSERT INTO dbo.tStatistikSteuerelement (kStatistikVorlage, cName, cValue) VALUES (@kStatistikVorlage, @cName, @cValue)",
                    new pelriTix("@kStatistikVorlage", vorlage.EigeneVorlagenId), new pelriTix("@cName", filter.Filter.Name),
                    new pelriTix("@cValue", (filter.Ausschliessen ? "-" : "+") + string.Join(";", filter.Werte)));
            }
        }

        private static StatistikAuswertungsVorlage Lade(DataRow zeile)
        {
            var formel = BaukastenAuswertungsModule.FindeFormel((int)zeile["kStatistikAuswertungstyp"]);
            var zeitraum = zeile["cZeitraum"].ToString().Split(';');
            Enum.TryParse(zeitraum[0], out ZeitraumTemplateTyp typ);
            var einschraenkung = new BausteinZeitlicheEinschraenkung(typ);
            if (zeitraum.Length == 3 && Enum.TryParse(zeitraum[1], out DynamischeTypen dynamisch) && int.TryParse(zeitraum[2], out var anzahl))
            {
                einschraenkung.DynamischerTyp = dynamisch;
                einschraenkung.DynamischeAnzahl = anzahl;
            }

            return new StatistikAuswertungsVorlage((int)zeile["kStatistikVorlage"])
            {
                Name = zeile["cName"].ToString(),
                EigeneBeschreibung = zeile["cBeschreibung"].ToString(),
                OrdnerId = (int)zeile["kStatistikVorlageOrdner"],
                Auswertungsformel = formel,
                GewaehlteGruppierung = Feld(zeile["cSpaltennameX"]),
                GewaehlteAuffaecherung = Feld(zeile["cSpaltennameSeries"]),
                BausteinZeitlicheEinschraenkung = einschraenkung,
                OptionaleEinstellungen = BaukastenAuswertungsModule.LadeOptionalVerfuegbareEinstellungen(formel)
            };
        }

        private static BausteinAuswahlFeld Feld(object name)
        {
            return Enum.TryParse(name?.ToString(), out Gruppierungsspalte spalte)
                ? BaukastenAuswaehlbareFelder.Finde(spalte)
                : BaukastenAuswaehlbareFelder.StandardGruppierungBausteinAuswahl;
        }
    }
}
