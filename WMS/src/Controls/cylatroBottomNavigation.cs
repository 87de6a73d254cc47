using System.Windows;
using System.Windows.Controls;
using WMS.Core;
using WMS.Views;

namespace WMS.Controls
{
    /// <summary>
    /// The bar under the views: the logged-in user and the warehouse worked in. It follows the
    /// navigation: while the navigation is collapsed it shows only the user.
    /// </summary>
    public class cylatroBottomNavigation : UserControl
    {
        private readonly TextBlock oBenutzer = new TextBlock { Margin = new Thickness(10, 5, 10, 5) };
        private readonly TextBlock oWarenlager = new TextBlock { Margin = new Thickness(10, 5, 10, 5) };
        private bool bExpanded = true;

        public cylatroBottomNavigation()
        {
            var oPanel = new StackPanel { Orientation = Orientation.Horizontal };
            oPanel.Children.Add(oBenutzer);
            oPanel.Children.Add(oWarenlager);
            Content = oPanel;
            Loaded += (sender, e) => Aktualisieren();
        }

        /// <summary>
        /// The main view it belongs to.
        /// </summary>
        public MainView MainView { get; set; }

        /// <summary>
        /// Whether the navigation beside it is expanded.
        /// </summary>
        public bool Expanded
        {
            get { return bExpanded; }
            set
            {
                bExpanded = value;
                oWarenlager.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void Aktualisieren()
        {
            oBenutzer.Text = GlobalWMS.Instance.AngemeldeterBenutzer.cName;
            oWarenlager.Text = GlobalWMS.Instance.cylatroWarenlager?.cName;
        }
    }
}
