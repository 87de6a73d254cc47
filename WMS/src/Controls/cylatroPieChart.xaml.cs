using System.Collections.Generic;
using System.Linq;
using WMS.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using prireTec.classes.solsaTec;

namespace WMS.Controls
{
    /// <summary>
    /// Interaktionslogik für cylatroPieChart.xaml
    /// </summary>
    public partial class cylatroPieChart : UserControl
    {
        public string Title { get; set; }
        public cylatroPieChart()
        {
            InitializeComponent();
            // The control is its own DataContext, so XAML bindings resolve against Title and other
            // members of this class.
            DataContext = this;
        }

        /// <summary>
        /// Shows the values as the slices of the pie (key: label, value: size), at most
        /// <paramref name="nAnzahl"/> of them, in the order given.
        /// </summary>
        public void setCharts(List<KeyValuePair<string, int>> lWerte, int nAnzahl)
        {
            pieChart.Series.Clear();
            pieChart.Series.Add(new PieSeries
            {
                Title = Title,
                ItemsSource = lWerte.Take(nAnzahl).ToList(),
                IndependentValuePath = "Key",
                DependentValuePath = "Value"
            });
        }
    }
}
