using System;
using System.Windows;
using System.Windows.Controls;

namespace WMS.Controls.YouTubeMisc
{
    /// <summary>
    /// Shows a help video in the WMS's modal dialog: its name, the video's embed address in a browser and a button that
    /// closes it. No file of the first commit holds it; YouTubeResultControl opens it for the chosen video.
    /// </summary>
    public class Viewer : ModalUserControl
    {
        private readonly WebBrowser oBrowser = new WebBrowser { Height = 360 };

        public Viewer(string cName)
        {
            var tbTitel = new TextBlock { Text = cName, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 5) };
            var btSchliessen = new Button { Content = "Schließen", Margin = new Thickness(0, 5, 0, 0), HorizontalAlignment = HorizontalAlignment.Right };
            RegisterButton(btSchliessen, ModalDialogResult.OK, true);
            DockPanel.SetDock(tbTitel, Dock.Top);
            DockPanel.SetDock(btSchliessen, Dock.Bottom);
            var oPanel = new DockPanel();
            oPanel.Children.Add(tbTitel);
            oPanel.Children.Add(btSchliessen);
            oPanel.Children.Add(oBrowser);
            Content = oPanel;
        }

        /// <summary>The video's embed address, which the browser opens.</summary>
        public string VideoUrl
        {
            get { return oBrowser.Source?.ToString(); }
            set { oBrowser.Source = string.IsNullOrEmpty(value) ? null : new Uri(value); }
        }
    }
}
