using System;

namespace prireTec.classes.Models.Ausgabe
{
    /// <summary>
    /// Der Zeitraum einer Inventurdifferenzliste: die Inventuren mit einer Zählung darin.
    /// </summary>
    public struct sInventurdifferenzListeParams
    {
        public sInventurdifferenzListeParams(DateTime dVon, DateTime dBis)
        {
            this.dVon = dVon;
            this.dBis = dBis;
        }

        public DateTime dVon { get; }
        public DateTime dBis { get; }
    }
}
