/*
 * A user control whose bindings resolve against itself, exposing a settable Title.
 */
using System.Windows.Controls;

namespace WMS.Controls
{
    public partial class cylatroPieChartMini : UserControl
    {
        public string Title { get; set; }

        public cylatroPieChartMini()
        {
            InitializeComponent();
            this.DataContext = this;
        }
    }
}
