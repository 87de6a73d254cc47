using System.Collections.Generic;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;

namespace CYLATRO.Statistik.Oeffentlich.Models
{
    /// <summary>
    /// An evaluation template: the formula, what its rows are grouped and its series fanned out by, the period, the
    /// filters, and whether only the top or bottom rows are kept. A stored one has its key (<see cref="EigeneVorlagenId"/>),
    /// a new one 0.
    /// </summary>
    public class StatistikAuswertungsVorlage
    {
        public StatistikAuswertungsVorlage(int eigeneVorlagenId)
        {
            EigeneVorlagenId = eigeneVorlagenId;
        }

        public int EigeneVorlagenId { get; set; }

        public string Name { get; set; } = string.Empty;

        public string EigeneBeschreibung { get; set; } = string.Empty;

        /// <summary>The folder the template is kept in (tStatistikbenutzerordner), 0 for none.</summary>
        public int OrdnerId { get; set; }

        /// <summary>A stored template whose formula the catalogue does not hold.</summary>
        public bool IsBroken => Auswertungsformel == null;

        public BausteinStatistikFormel Auswertungsformel { get; set; }

        /// <summary>What the template evaluates, for the log: formula / grouping, "je" the fanning out, as the old statistics' chart names a template.</summary>
        public string Beschreibung => (Auswertungsformel?.Name ?? Name) + " / " + GewaehlteGruppierung?.Name
            + (string.IsNullOrEmpty(GewaehlteAuffaecherung?.Name) ? string.Empty : " je " + GewaehlteAuffaecherung.Name);

        public BausteinAuswahlFeld GewaehlteGruppierung { get; set; } = BaukastenAuswaehlbareFelder.StandardGruppierungBausteinAuswahl;

        public BausteinAuswahlFeld GewaehlteAuffaecherung { get; set; } = BaukastenAuswaehlbareFelder.StandardAuffaecherungBausteinAuswahl;

        public BausteinZeitlicheEinschraenkung BausteinZeitlicheEinschraenkung { get; set; } = BausteinZeitlicheEinschraenkung.DieserMonat;

        public List<BausteinOptionaleEinstellung> OptionaleEinstellungen { get; set; } = new List<BausteinOptionaleEinstellung>();

        public List<AusgewaehlterFilter> FilterList { get; } = new List<AusgewaehlterFilter>();

        public SortierungsTyp SortierungsTyp { get; set; }

        /// <summary>How many rows Top and Flop keep.</summary>
        public int Anzahl { get; set; } = 10;

        /// <summary>Every period of a date grouping gets its row, also one without values.</summary>
        public bool AlleDatenAusgeben { get; set; }
    }
}
