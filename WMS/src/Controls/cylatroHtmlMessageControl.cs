using System.Windows;
using System.Windows.Controls;

namespace WMS.Controls
{
    /// <summary>
    /// A modal message whose text is HTML (the notes of an order, the shipping tool's log),
    /// shown in a browser control, closed with its one button.
    /// </summary>
    public class cylatroHtmlMessageControl : ModalUserControl
    {
        private readonly TextBlock oTitel = new TextBlock { FontSize = 20, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 10) };
        private readonly WebBrowser oBrowser = new WebBrowser { Height = 300 };
        private readonly cylatroButton btOK = new cylatroButton { MinWidth = 100, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };

        public cylatroHtmlMessageControl()
        {
            var oPanel = new StackPanel();
            oPanel.Children.Add(oTitel);
            oPanel.Children.Add(oBrowser);
            oPanel.Children.Add(btOK);
            Content = oPanel;
            RegisterButton(btOK, ModalDialogResult.OK, true);
            InitialFocus = btOK;
        }

        /// <summary>
        /// Fills the message: the HTML text, the title and the text of its button.
        /// </summary>
        public void InitializeControl(string cHtml, string cTitel, string cButton)
        {
            oTitel.Text = cTitel ?? "";
            btOK.Text = cButton;
            oBrowser.NavigateToString(string.IsNullOrEmpty(cHtml) ? "<html></html>" : cHtml);
        }
    }
}
