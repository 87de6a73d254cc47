// Stand-in for the WPF Toolkit's chart series (System.Windows.Controls.DataVisualization.Charting): they hold their values; the stand-in Chart draws none.
using System.Collections;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public abstract class DataPointSeries : Control
    {
        public object Title { get; set; }

        public IEnumerable ItemsSource { get; set; }

        public string IndependentValuePath { get; set; }

        public string DependentValuePath { get; set; }
    }

    public class PieSeries : DataPointSeries
    {
    }

    public class ColumnSeries : DataPointSeries
    {
    }

    public class LineSeries : DataPointSeries
    {
    }
}
