/*
 * Converts a legacy statistics template stored as JSON into a StatistikAuswertungsVorlage. It
 * reads six string properties, parses the evaluation type id, packs them together with Benutzer.Id
 * into MigrationsVorlageBasisInformationen, and lets VorlagenMigration build the result.
 */
using System;
using prireTec;
using CYLATRO.Statistik.Logik.Migration;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Resources;
using Newtonsoft.Json.Linq;

namespace melveFen.Forms.Statistik.GlobaleStatistik.Migration;

public static class cylatroStatistikVorlageMigration
{
    public static StatistikAuswertungsVorlage MigriereAltejtlStatistikvorlage(string json)
    {
        var jobj = JObject.Parse(json);

        // A missing property yields null, so the ToString call that follows throws a
        // NullReferenceException. Any JSON value, numbers included, is taken in its string form.
        var name = jobj["cName"]!.ToString();
        var kStatistikAuswertungstyp = jobj.GetValue("kStatistikAuswertungstyp")!.ToString();
        var spaltenNameX = jobj.GetValue("cSpaltennameX")!.ToString();
        var spaltenNameSeries = jobj.GetValue("cSpaltennameSeries")!.ToString();
        var zeitraum = jobj.GetValue("cZeitraum")!.ToString();
        var beschreibung = jobj.GetValue("cBeschreibung")!.ToString();

        // For example, "7" gives id 7, while "" or "7a" throws with the localized error.
        if (!int.TryParse(kStatistikAuswertungstyp, out var auswertungtypId))
        {
            throw new Exception(StatistikResources.VorlageMigration_Error_Auswertungstyp_Nicht_Bestimmt);
        }

        var basisInformationen = new MigrationsVorlageBasisInformationen
        {
            AuswertungstypId = auswertungtypId,
            Name = name,
            NameGruppierung = spaltenNameX,
            NameAuffaecherung = spaltenNameSeries,
            Zeitraum = zeitraum,
            Beschreibung = beschreibung,
            BenutzerId = Benutzer.Id,
        };

        return Erzeuge(basisInformationen);
    }

    private static StatistikAuswertungsVorlage Erzeuge(MigrationsVorlageBasisInformationen basisInfos)
    {
        return new VorlagenMigration(basisInfos).Vorlage;
    }
}
