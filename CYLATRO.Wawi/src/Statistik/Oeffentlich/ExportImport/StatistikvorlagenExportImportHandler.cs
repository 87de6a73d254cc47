using System;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Models;
using Newtonsoft.Json.Linq;
using prireTec.classes.solsaTec;

namespace CYLATRO.Statistik.Oeffentlich.ExportImport
{
    /// <summary>
    /// A template's export file (.mgv): a JSON object with the columns of its row in dbo.tStatistikvorlagenserialisierung
    /// beside its key and folder, and "nMgvVersion": 1 (the format is this project's choice, README: the statistics engine).
    /// </summary>
    public static class StatistikvorlagenExportImportHandler
    {
        private const int Version = 1;

        /// <summary>The export of a kept template, also of one whose formula the catalogue does not hold.</summary>
        public static string ErzeugeExportString(cylatroStatistikvorlagenserialisierung vorlage)
        {
            var json = new JObject
            {
                ["nMgvVersion"] = Version,
                ["cName"] = vorlage.cName,
                ["cBeschreibung"] = vorlage.cBeschreibung,
                ["kStatistikAuswertungstyp"] = vorlage.kStatistikAuswertungstyp,
                ["cSpaltennameX"] = vorlage.cSpaltennameX,
                ["cSpaltennameSeries"] = vorlage.cSpaltennameSeries,
                ["cZeitraum"] = vorlage.cZeitraum,
                ["cFilter"] = vorlage.cFilter
            };
            return json.ToString();
        }

        /// <summary>The export of the template under the name and description.</summary>
        public static string ErzeugeExportString(StatistikAuswertungsVorlage vorlage, string name, string beschreibung)
        {
            var datensatz = EigeneVorlagenVerwaltung.ErzeugeDatensatz(vorlage);
            datensatz.cName = name;
            datensatz.cBeschreibung = beschreibung ?? string.Empty;
            return ErzeugeExportString(datensatz);
        }

        /// <summary>The new template an export describes; throws where the text is no export of this format or its formula is not in the catalogue.</summary>
        public static StatistikAuswertungsVorlage LadeAusMgvVorlage(string text)
        {
            var json = JObject.Parse(text);
            if (json.Value<int?>("nMgvVersion") != Version)
            {
                throw new FormatException("nMgvVersion");
            }

            var vorlage = EigeneVorlagenVerwaltung.ErzeugeVorlage(new cylatroStatistikvorlagenserialisierung
            {
                cName = json.Value<string>("cName"),
                cBeschreibung = json.Value<string>("cBeschreibung"),
                kStatistikAuswertungstyp = json.Value<int>("kStatistikAuswertungstyp"),
                cSpaltennameX = json.Value<string>("cSpaltennameX"),
                cSpaltennameSeries = json.Value<string>("cSpaltennameSeries"),
                cZeitraum = json.Value<string>("cZeitraum"),
                cFilter = json.Value<string>("cFilter")
            });
            if (vorlage.IsBroken)
            {
                throw new FormatException("kStatistikAuswertungstyp " + json.Value<int>("kStatistikAuswertungstyp"));
            }

            return vorlage;
        }
    }
}
