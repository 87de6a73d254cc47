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
using prireTec.classes.solsaTec;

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

        private const string Spalten = "kStatistikvorlagenserialisierung, kStatistikAuswertungstyp, kStatistikBenutzerordner, cName, cBeschreibung, cSpaltennameX, cSpaltennameSeries, cZeitraum, cFilter";

        /// <summary>The templates whose formula the catalogue holds, by name, with their filters.</summary>
        public List<StatistikAuswertungsVorlage> GetVorlagen()
        {
            return LadeDatensaetze(true).Select(ErzeugeVorlage).ToList();
        }

        /// <summary>The stored templates whose formula the catalogue does not hold: they cannot be loaded as templates.</summary>
        public List<cylatroStatistikvorlagenserialisierung> GetKaputteVorlagen()
        {
            return LadeDatensaetze(false);
        }

        /// <summary>The stored template with the key as it is kept, also a broken one; null if there is none.</summary>
        public cylatroStatistikvorlagenserialisierung GetVorlageById(int kStatistikvorlagenserialisierung)
        {
            return DB.getDataRows("SELECT " + Spalten + " FROM dbo.tStatistikvorlagenserialisierung WHERE kStatistikvorlagenserialisierung = @kStatistikvorlagenserialisierung",
                    new pelriTix("@kStatistikvorlagenserialisierung", kStatistikvorlagenserialisierung))
                .Rows.Cast<DataRow>()
                .Select(Datensatz)
                .FirstOrDefault();
        }

        /// <summary>
        /// Stores the template with its filters: a new one (key 0) gets its key. Of a broken one (its formula not in the
        /// catalogue) only its name and description, the rest stays as it is kept.
        /// </summary>
        public void SaveVorlage(StatistikAuswertungsVorlage vorlage)
        {
            if (vorlage.IsBroken)
            {
                DB.executeCommandSQL("UPDATE dbo.tStatistikvorlagenserialisierung SET cName = @cName, cBeschreibung = @cBeschreibung WHERE kStatistikvorlagenserialisierung = @kStatistikvorlagenserialisierung",
                    new pelriTix("@cName", vorlage.Name), new pelriTix("@cBeschreibung", vorlage.EigeneBeschreibung ?? string.Empty),
                    new pelriTix("@kStatistikvorlagenserialisierung", vorlage.EigeneVorlagenId));
                return;
            }

            vorlage.EigeneVorlagenId = Speichere(ErzeugeDatensatz(vorlage));
        }

        /// <summary>Stores the template as a new one in the folder (none: the top folder).</summary>
        public void SaveVorlage(StatistikAuswertungsVorlage vorlage, cylatroStatistikbenutzerordner ordner)
        {
            vorlage.EigeneVorlagenId = 0;
            vorlage.OrdnerId = ordner?.kStatistikBenutzerordner ?? 0;
            SaveVorlage(vorlage);
        }

        /// <summary>Stores a copy of each template, broken ones as they are kept, in the folder (none: the top folder).</summary>
        public void SaveCopys(List<StatistikAuswertungsVorlage> vorlagen, cylatroStatistikbenutzerordner ordner)
        {
            foreach (var vorlage in vorlagen)
            {
                var kopie = vorlage.IsBroken ? GetVorlageById(vorlage.EigeneVorlagenId) : ErzeugeDatensatz(vorlage);
                kopie.kStatistikvorlagenserialisierung = 0;
                kopie.kStatistikBenutzerordner = ordner?.kStatistikBenutzerordner ?? 0;
                Speichere(kopie);
            }
        }

        /// <summary>Deletes the templates.</summary>
        public void DeleteVorlage(List<StatistikAuswertungsVorlage> vorlagen)
        {
            var parameter = DB.CreateAnonymousParameters("Vorlage", vorlagen.Select(v => v.EigeneVorlagenId)).ToArray();
            DB.executeCommandSQL("DELETE FROM dbo.tStatistikvorlagenserialisierung WHERE kStatistikvorlagenserialisierung IN ("
                + string.Join(", ", parameter.Select(p => p.Name)) + ")", parameter);
        }

        /// <summary>The template as it is kept: the formula's key, grouping and fanning out by name, the period and the filters as text.</summary>
        internal static cylatroStatistikvorlagenserialisierung ErzeugeDatensatz(StatistikAuswertungsVorlage vorlage)
        {
            var zeitraum = vorlage.BausteinZeitlicheEinschraenkung;
            return new cylatroStatistikvorlagenserialisierung
            {
                kStatistikvorlagenserialisierung = vorlage.EigeneVorlagenId,
                kStatistikAuswertungstyp = vorlage.Auswertungsformel.Id,
                kStatistikBenutzerordner = vorlage.OrdnerId,
                cName = vorlage.Name,
                cBeschreibung = vorlage.EigeneBeschreibung ?? string.Empty,
                cSpaltennameX = vorlage.GewaehlteGruppierung.Gruppierungsspalte.ToString(),
                cSpaltennameSeries = vorlage.GewaehlteAuffaecherung.Gruppierungsspalte.ToString(),
                cZeitraum = zeitraum.ZeitraumTemplateTyp == ZeitraumTemplateTyp.Dynamisch
                    ? "Dynamisch;" + zeitraum.DynamischerTyp + ";" + zeitraum.DynamischeAnzahl
                    : zeitraum.ZeitraumTemplateTyp.ToString(),
                cFilter = string.Join("\n", vorlage.FilterList.Select(filter =>
                    filter.Filter.Name + "=" + (filter.Ausschliessen ? "-" : "+") + string.Join(";", filter.Werte.Select(wert => Convert.ToString(wert, CultureInfo.InvariantCulture)))))
            };
        }

        /// <summary>The template a kept one describes; its formula null (broken) where the catalogue does not hold its key.</summary>
        internal static StatistikAuswertungsVorlage ErzeugeVorlage(cylatroStatistikvorlagenserialisierung datensatz)
        {
            var formel = BaukastenAuswertungsModule.FindeFormel(datensatz.kStatistikAuswertungstyp);
            var zeitraum = (datensatz.cZeitraum ?? string.Empty).Split(';');
            Enum.TryParse(zeitraum[0], out ZeitraumTemplateTyp typ);
            var einschraenkung = new BausteinZeitlicheEinschraenkung(typ);
            if (zeitraum.Length == 3 && Enum.TryParse(zeitraum[1], out DynamischeTypen dynamisch) && int.TryParse(zeitraum[2], out var anzahl))
            {
                einschraenkung.DynamischerTyp = dynamisch;
                einschraenkung.DynamischeAnzahl = anzahl;
            }

            var vorlage = new StatistikAuswertungsVorlage(datensatz.kStatistikvorlagenserialisierung)
            {
                Name = datensatz.cName,
                EigeneBeschreibung = datensatz.cBeschreibung,
                OrdnerId = datensatz.kStatistikBenutzerordner,
                Auswertungsformel = formel,
                GewaehlteGruppierung = Feld(datensatz.cSpaltennameX),
                GewaehlteAuffaecherung = Feld(datensatz.cSpaltennameSeries),
                BausteinZeitlicheEinschraenkung = einschraenkung,
                OptionaleEinstellungen = BaukastenAuswertungsModule.LadeOptionalVerfuegbareEinstellungen(formel)
            };
            foreach (var teile in (datensatz.cFilter ?? string.Empty).Split('\n').Select(z => z.Split('=')).Where(t => t.Length == 2 && t[1].Length > 1))
            {
                var filter = formel?.Modul.Filterspalten.Keys.FirstOrDefault(f => f.Name == teile[0]);
                if (filter != null)
                {
                    vorlage.FilterList.Add(new AusgewaehlterFilter(filter, teile[1].Substring(1).Split(';'), teile[1][0] == '-'));
                }
            }

            return vorlage;
        }

        /// <summary>The kept templates whose formula the catalogue holds (or, <paramref name="imKatalog"/> false, does not hold), by name.</summary>
        private static List<cylatroStatistikvorlagenserialisierung> LadeDatensaetze(bool imKatalog)
        {
            var formeln = BaukastenAuswertungsModule.Alle.SelectMany(m => m.Kategorien).SelectMany(k => k.Formeln).Select(f => f.Id).ToList();
            var parameter = DB.CreateAnonymousParameters("Formel", formeln).ToArray();
            return DB.getDataRows(
                    "SELECT " + Spalten + " FROM dbo.tStatistikvorlagenserialisierung WHERE kStatistikAuswertungstyp " + (imKatalog ? "IN" : "NOT IN")
                    + " (" + string.Join(", ", parameter.Select(p => p.Name)) + ") ORDER BY cName",
                    parameter)
                .Rows.Cast<DataRow>()
                .Select(Datensatz)
                .ToList();
        }

        private static cylatroStatistikvorlagenserialisierung Datensatz(DataRow zeile)
        {
            return new cylatroStatistikvorlagenserialisierung
            {
                kStatistikvorlagenserialisierung = (int)zeile["kStatistikvorlagenserialisierung"],
                kStatistikAuswertungstyp = (int)zeile["kStatistikAuswertungstyp"],
                kStatistikBenutzerordner = (int)zeile["kStatistikBenutzerordner"],
                cName = zeile["cName"].ToString(),
                cBeschreibung = zeile["cBeschreibung"].ToString(),
                cSpaltennameX = zeile["cSpaltennameX"].ToString(),
                cSpaltennameSeries = zeile["cSpaltennameSeries"].ToString(),
                cZeitraum = zeile["cZeitraum"].ToString(),
                cFilter = zeile["cFilter"].ToString()
            };
        }

        /// <summary>Stores the kept template: a new one (key 0) is inserted and its key returned.</summary>
        private static int Speichere(cylatroStatistikvorlagenserialisierung datensatz)
        {
            var parameter = new[]
            {
                new pelriTix("@kStatistikvorlagenserialisierung", datensatz.kStatistikvorlagenserialisierung),
                new pelriTix("@kStatistikAuswertungstyp", datensatz.kStatistikAuswertungstyp),
                new pelriTix("@kStatistikBenutzerordner", datensatz.kStatistikBenutzerordner),
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@cName", datensatz.cName),
                new pelriTix("@cBeschreibung", datensatz.cBeschreibung ?? string.Empty),
                new pelriTix("@cSpaltennameX", datensatz.cSpaltennameX),
                new pelriTix("@cSpaltennameSeries", datensatz.cSpaltennameSeries),
                new pelriTix("@cZeitraum", datensatz.cZeitraum),
                new pelriTix("@cFilter", datensatz.cFilter ?? string.Empty)
            };
            if (datensatz.kStatistikvorlagenserialisierung > 0)
            {
                DB.executeCommandSQL(
                    "UPDATE dbo.tStatistikvorlagenserialisierung SET kStatistikAuswertungstyp = @kStatistikAuswertungstyp, kStatistikBenutzerordner = @kStatistikBenutzerordner,"
                    + " cName = @cName, cBeschreibung = @cBeschreibung, cSpaltennameX = @cSpaltennameX, cSpaltennameSeries = @cSpaltennameSeries,"
                    + " cZeitraum = @cZeitraum, cFilter = @cFilter WHERE kStatistikvorlagenserialisierung = @kStatistikvorlagenserialisierung", parameter);
                return datensatz.kStatistikvorlagenserialisierung;
            }

            return Convert.ToInt32(DB.getScalar(
                "INSERT INTO dbo.tStatistikvorlagenserialisierung (kStatistikAuswertungstyp, kStatistikBenutzerordner, kBenutzer, cName, cBeschreibung, cSpaltennameX,"
                + " cSpaltennameSeries, cZeitraum, cFilter) VALUES (@kStatistikAuswertungstyp, @kStatistikBenutzerordner, @kBenutzer, @cName, @cBeschreibung,"
                + " @cSpaltennameX, @cSpaltennameSeries, @cZeitraum, @cFilter); SELECT CAST(SCOPE_IDENTITY() AS INT)", parameter));
        }

        private static BausteinAuswahlFeld Feld(string name)
        {
            return Enum.TryParse(name, out Gruppierungsspalte spalte)
                ? BaukastenAuswaehlbareFelder.Finde(spalte)
                : BaukastenAuswaehlbareFelder.StandardGruppierungBausteinAuswahl;
        }
    }
}
