using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList
{
    /// <summary>
    /// A series of the result list: a column of values of the evaluation, over the groups, whose keys are of the kind
    /// <see cref="GruppierungsDatentyp"/>.
    /// </summary>
    public class XBasedColumn
    {
        public XBasedColumn(IMatrixColumn column, SpaltenDatenTyp gruppierungsDatentyp)
        {
            Column = column;
            GruppierungsDatentyp = gruppierungsDatentyp;
        }

        public IMatrixColumn Column { get; }

        public string Name => Column.Name;

        public SpaltenDatenTyp GruppierungsDatentyp { get; }
    }
}
