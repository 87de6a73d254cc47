using System;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Models;
using prireTec.classes.solsaTec;

namespace CYLATRO.Statistik.Logik.Migration
{
    /// <summary>
    /// Makes a template of the engine from an old template: its evaluation type must be a formula of the engine's catalogue
    /// (no file maps the old statistics' evaluation types to a formula, README: the statistics engine); its grouping, fanning
    /// out and period are taken by name where the engine knows them, else its standard ones.
    /// </summary>
    public class VorlagenMigration
    {
        public VorlagenMigration(MigrationsVorlageBasisInformationen basisInformationen)
        {
            Vorlage = EigeneVorlagenVerwaltung.ErzeugeVorlage(new cylatroStatistikvorlagenserialisierung
            {
                kStatistikAuswertungstyp = basisInformationen.AuswertungstypId,
                cName = basisInformationen.Name,
                cBeschreibung = basisInformationen.Beschreibung,
                cSpaltennameX = basisInformationen.NameGruppierung,
                cSpaltennameSeries = basisInformationen.NameAuffaecherung,
                cZeitraum = basisInformationen.Zeitraum
            });
            if (Vorlage.IsBroken)
            {
                throw new NotSupportedException("kStatistikAuswertungstyp " + basisInformationen.AuswertungstypId);
            }
        }

        public StatistikAuswertungsVorlage Vorlage { get; }
    }
}
