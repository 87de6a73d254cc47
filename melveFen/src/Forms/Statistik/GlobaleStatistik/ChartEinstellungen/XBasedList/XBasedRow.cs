using System.Collections.Generic;
using CYLATRO.Domain.Base;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList
{
    /// <summary>
    /// A row of the result list: one group of the evaluation (its key, its place in the order and its name), with the
    /// series that the list shows.
    /// </summary>
    public class XBasedRow : NotificationObject
    {
        private bool _showColors;

        public XBasedRow(object eindeutigeId, double sortierungsId, string anzeigename, IReadOnlyList<XBasedColumn> serien)
        {
            EindeutigeId = eindeutigeId;
            SortierungsId = sortierungsId;
            Anzeigename = anzeigename;
            Serien = serien;
        }

        public object EindeutigeId { get; }

        public double SortierungsId { get; }

        public string Anzeigename { get; }

        /// <summary>The list's series; all rows share the one list.</summary>
        public IReadOnlyList<XBasedColumn> Serien { get; }

        /// <summary>Whether the row's cells show their series' colours.</summary>
        public bool ShowColors { get => _showColors; set => Set(ref _showColors, value); }
    }
}
