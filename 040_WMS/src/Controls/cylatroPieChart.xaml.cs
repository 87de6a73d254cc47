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
    }
}
