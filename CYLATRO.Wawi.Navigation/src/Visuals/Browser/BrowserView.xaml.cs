/*
 * Code-behind for the browser view; it only loads its XAML markup.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.ServerMode;
using CYLATRO.Wawi.Style.UserControls;

namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    /// <summary>
    /// Interaction logic for BrowserView.xaml
    /// </summary>
    [DesignTimeVisible(false)]
    public partial class BrowserView : WawiUserControl
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in the XAML.
        /// </summary>
        public BrowserView()
        {
            InitializeComponent();
        }
    }
}
