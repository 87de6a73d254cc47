using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WMS.Controls
{
    /// <summary>
    /// The title line of a view: title, a description below it and, where the view has one, a link
    /// to its help page.
    /// </summary>
    public class cylatroViewHeader : UserControl
    {
        private readonly TextBlock oTitle = new TextBlock { FontSize = 20, FontWeight = FontWeights.Bold };
        private readonly TextBlock oDescription = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly Hyperlink oWikiLink = new Hyperlink(new Run("Hilfe"));
        private readonly TextBlock oWiki = new TextBlock { Visibility = Visibility.Collapsed };

        public cylatroViewHeader()
        {
            oWiki.Inlines.Add(oWikiLink);
            oWikiLink.Click += (sender, args) => Process.Start(WikiUrl);
            var oPanel = new StackPanel { Margin = new Thickness(0, 0, 0, 5) };
            oPanel.Children.Add(oTitle);
            oPanel.Children.Add(oDescription);
            oPanel.Children.Add(oWiki);
            Content = oPanel;
        }

        public string Title
        {
            get { return oTitle.Text; }
            set { oTitle.Text = value; }
        }

        public string Description
        {
            get { return oDescription.Text; }
            set { oDescription.Text = value; }
        }

        /// <summary>The help page of the view; the link shows once it is set.</summary>
        public string WikiUrl
        {
            get { return oWikiLink.NavigateUri?.ToString(); }
            set
            {
                oWikiLink.NavigateUri = string.IsNullOrEmpty(value) ? null : new System.Uri(value);
                oWiki.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
