/*
 * Wraps a cylatroWarenlagerplatz and exposes a read-only view of selected values. Each property
 * reads through to the wrapped object on every access instead of copying. cTyp and cGroesse come
 * from its get call by field name, and the Wms date is turned into a culture-dependent short date
 * string.
 */
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroWarenlagerplatzBase;

namespace drariLin.Model
{
    public class mdeWarenlagerplatz
    {
        private cylatroWarenlagerplatz _oWarenlagerplatz;

        public mdeWarenlagerplatz(cylatroWarenlagerplatz oWarenlagerplatz)
        {
            this._oWarenlagerplatz = oWarenlagerplatz;
        }

        public string cName { get => _oWarenlagerplatz.cName; }
        public string cTyp { get => _oWarenlagerplatz.get("cTyp", true); }
        public string cGroesse { get => _oWarenlagerplatz.get("cGroesse", true); }
        public string cKommentar { get => _oWarenlagerplatz.cKommentar; }
        public double fGewichtMax { get => _oWarenlagerplatz.fGewichtMax; }
        public string cWmsInventurDatum { get => _oWarenlagerplatz.dWmsInventurDatum.ToShortDateString(); }
        public Status nStatus { get => _oWarenlagerplatz.nStatus; }
        public int kWarenLagerPlatz { get => _oWarenlagerplatz.kWarenLagerPlatz; }
    }
}
