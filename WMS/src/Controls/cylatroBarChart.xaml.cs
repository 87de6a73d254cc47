/*
 * Shows two column series in one chart; each setCharts call swaps out whatever series were shown
 * before.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for cylatroBarChart.xaml
    /// </summary>
    public partial class cylatroBarChart : UserControl
    {
        public string Title { get; set; }

        public cylatroBarChart()
        {
            InitializeComponent();
            // Lets the XAML bind to this control's own properties, such as Title.
            this.DataContext = this;
        }

        /// <summary>Shows two series of columns (key: label, value: height), each under its title.</summary>
        public void setCharts(List<KeyValuePair<string, int>> lSerie1, List<KeyValuePair<string, int>> lSerie2, string cTitel1, string cTitel2)
        {
            // Clearing first means repeated calls replace the chart rather than stack series,
            // leaving exactly two.
            barChart.Series.Clear();
            // Each pair's Key becomes a column label on the category axis and its Value the column
            // height.
            barChart.Series.Add(new ColumnSeries { Title = cTitel1, ItemsSource = lSerie1, IndependentValuePath = "Key", DependentValuePath = "Value" });
            barChart.Series.Add(new ColumnSeries { Title = cTitel2, ItemsSource = lSerie2, IndependentValuePath = "Key", DependentValuePath = "Value" });
        }
    }
}
