using System.Collections.Generic;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Vordefiniert;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume
{
    /// <summary>
    /// The periods relative to today that an evaluation can be restricted to.
    /// </summary>
    public static class RelativZeitraumTemplateCollection
    {
        /// <summary>
        /// The periods a module supports; every module of the catalogue supports all (null: any module).
        /// </summary>
        public static List<IZeitraumTemplate> LadeAlleUnterstuetzteZeitraeume(BausteinAuswertungsModul modul)
        {
            return new List<IZeitraumTemplate>
            {
                new VordefinierterZeitraum(ZeitraumTemplateTyp.Heute, "Heute"),
                new VordefinierterZeitraum(ZeitraumTemplateTyp.DieserMonat, "Dieser Monat"),
                new VordefinierterZeitraum(ZeitraumTemplateTyp.LetzterMonat, "Letzter Monat"),
                new VordefinierterZeitraum(ZeitraumTemplateTyp.DiesesJahr, "Dieses Jahr"),
                new VordefinierterZeitraum(ZeitraumTemplateTyp.LetztesJahr, "Letztes Jahr"),
                new VordefinierterZeitraum(ZeitraumTemplateTyp.Dynamisch, "Letzte …")
            };
        }
    }
}
