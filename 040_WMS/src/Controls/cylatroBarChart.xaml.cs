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
            // Binds to itself so the XAML can bind Title directly.
            this.DataContext = this;
        }
    }
}
