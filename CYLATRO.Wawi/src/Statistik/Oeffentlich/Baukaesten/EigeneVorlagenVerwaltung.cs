using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
    /// The statistics' own templates, kept under their key kStatistikvorlagenserialisierung in
    /// dbo.tStatistikvorlagenserialisierung, apart from the old statistics' tStatistikvorlage; its other columns are this
    /// project's choice (README: the statistics engine): the formula's key in kStatistikAuswertungstyp (the catalogue's
    /// keys, from 1001), the grouping and the fanning out by name in cSpaltennameX and cSpaltennameSeries, the period in
    /// cZeitraum (its type, for the last n units "Dynamisch;unit;n"), the folder in kStatistikBenutzerordner, the filters in
    /// cFilter (a line each: the filter's name, "=", then "+" kept or "-" left out and the keys separated by ";").
    /// </summary>
    public sealed class EigeneVorlagenVerwaltung
    {
        public static EigeneVorlagenVerwaltung Instance { get; } = new EigeneVorlagenVerwaltung();

        /// <summary>The templates whose formula the catalogue holds, by name, with their filters.</summary>
        public List<StatistikAuswertungsVorlage> GetVorlagen()
        {
            var formeln = BaukastenAuswertungsModule.Alle.SelectMany(m => m.Kategorien).SelectMany(k => k.Formeln).Select(f => f.Id).ToList();
            var parameter = DB.CreateAnonymousParameters("Formel", formeln).ToArray();
            return DB.getDataRows(
                    "SELECT kStatistikvorlagenserialisierung, kStatistikAuswertungstyp, kStatistikBenutzerordner, cName, cBeschreibung, cSpaltennameX, cSpaltennameSeries, cZeitraum, cFilter"
                    + " FROM dbo.tStatistikvorlagenserialisierung WHERE kStatistikAuswertungstyp IN (" + string.Join(", ", parameter.Select(p => p.Name)) + ") ORDER BY cName",
                    parameter)
                .Rows.Cast<DataRow>()
                .Select(Lade)
                .ToList();
        }

        /// <summary>Stores the template with its filters: a new one (key 0) gets its key.</summary>
        public void SaveVorlage(StatistikAuswertungsVorlage vorlage)
        {
            var zeitraum = vorlage.BausteinZeitlicheEinschraenkung;
            var parameter = new[]
            {
                new pelriTix("@kStatistikvorlagenserialisierung", vorlage.EigeneVorlagenId),
                new pelriTix("@kStatistikAuswertungstyp", vorlage.Auswertungsformel.Id),
                new pelriTix("@kStatistikBenutzerordner", vorlage.OrdnerId),
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@cName", vorlage.Name),
                new pelriTix("@cBeschreibung", vorlage.EigeneBeschreibung ?? string.Empty),
                new pelriTix("@cSpaltennameX", vorlage.GewaehlteGruppierung.Gruppierungsspalte.ToString()),
                new pelriTix("@cSpaltennameSeries", vorlage.GewaehlteAuffaecherung.Gruppierungsspalte.ToString()),
                new pelriTix("@cZeitraum", zeitraum.ZeitraumTemplateTyp == ZeitraumTemplateTyp.Dynamisch
                    ? "Dynamisch;" + zeitraum.DynamischerTyp + ";" + zeitraum.DynamischeAnzahl
                    : zeitraum.ZeitraumTemplateTyp.ToString()),
                new pelriTix("@cFilter", string.Join("\n", vorlage.FilterList.Select(filter =>
                    filter.Filter.Name + "=" + (filter.Ausschliessen ? "-" : "+") + string.Join(";", filter.Werte.Select(wert => Convert.ToString(wert, CultureInfo.InvariantCulture))))))
            };
            if (vorlage.EigeneVorlagenId > 0)
            {
                DB.executeCommandSQL(
                    "UPDATE dbo.tStatistikvorlagenserialisierung SET kStatistikAuswertungstyp = @kStatistikAuswertungstyp, kStatistikBenutzerordner = @kStatistikBenutzerordner,"
                    + " cName = @cName, cBeschreibung = @cBeschreibung, cSpaltennameX = @cSpaltennameX, cSpaltennameSeries = @cSpaltennameSeries,"
                    + " cZeitraum = @cZeitraum, cFilter = @cFilter WHERE kStatistikvorlagenserialisierung = @kStatistikvorlagenserialisierung", parameter);
                return;
            }

            vorlage.EigeneVorlagenId = Convert.ToInt32(DB.getScalar(
                "INSERT INTO dbo.tStatistikvorlagenserialisierung (kStatistikAuswertungstyp, kStatistikBenutzerordner, kBenutzer, cName, cBeschreibung, cSpaltennameX,"
                + " cSpaltennameSeries, cZeitraum, cFilter) VALUES (@kStatistikAuswertungstyp, @kStatistikBenutzerordner, @kBenutzer, @cName, @cBeschreibung,"
                + " @cSpaltennameX, @cSpaltennameSeries, @cZeitraum, @cFilter); SELECT CAST(SCOPE_IDENTITY() AS INT)", parameter));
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

            var vorlage = new StatistikAuswertungsVorlage((int)zeile["kStatistikvorlagenserialisierung"])
            {
                Name = zeile["cName"].ToString(),
                EigeneBeschreibung = zeile["cBeschreibung"].ToString(),
                OrdnerId = (int)zeile["kStatistikBenutzerordner"],
                Auswertungsformel = formel,
                GewaehlteGruppierung = Feld(zeile["cSpaltennameX"]),
                GewaehlteAuffaecherung = Feld(zeile["cSpaltennameSeries"]),
                BausteinZeitlicheEinschraenkung = einschraenkung,
                OptionaleEinstellungen = BaukastenAuswertungsModule.LadeOptionalVerfuegbareEinstellungen(formel)
            };
            foreach (var teile in zeile["cFilter"].ToString().Split('\n').Select(z => z.Split('=')).Where(t => t.Length == 2 && t[1].Length > 1))
            {
                var filter = formel?.Modul.Filterspalten.Keys.FirstOrDefault(f => f.Name == teile[0]);
                if (filter != null)
                {
                    vorlage.FilterList.Add(new AusgewaehlterFilter(filter, teile[1].Substring(1).Split(';'), teile[1][0] == '-'));
                }
            }

            return vorlage;
        }

        private static BausteinAuswahlFeld Feld(object name)
        {
            return Enum.TryParse(name?.ToString(), out Gruppierungsspalte spalte)
                ? BaukastenAuswaehlbareFelder.Finde(spalte)
                : BaukastenAuswaehlbareFelder.StandardGruppierungBausteinAuswahl;
        }
    }
}
