using System.Collections.Generic;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Module
{
    /// <summary>
    /// A category of an evaluation module: the formulas that evaluate its rows.
    /// </summary>
    public sealed class BausteinModulKategorie
    {
        public BausteinModulKategorie(BausteinAuswertungsModul modul, string name)
        {
            Modul = modul;
            Name = name;
        }

        public BausteinAuswertungsModul Modul { get; }

        public string Name { get; }

        public List<BausteinStatistikFormel> Formeln { get; } = new List<BausteinStatistikFormel>();
    }
}
