using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WMS.Controls
{
    /// <summary>
    /// A quick-slot button of the pick lists (a pick list template per slot), also the packing view's
    /// count of the last article: a small title above the button's text.
    /// </summary>
    public class cylatroPicklistenButton : cylatroButton
    {
        private readonly TextBlock oTitel = new TextBlock { FontSize = 10, Visibility = Visibility.Collapsed };

        public cylatroPicklistenButton()
        {
            var oInhalt = (UIElement)Content;
            Content = null;
            var oPanel = new StackPanel();
            oPanel.Children.Add(oTitel);
            oPanel.Children.Add(oInhalt);
            Content = oPanel;
        }

        /// <summary>The title above the text; hidden while empty.</summary>
        public string Titel
        {
            get { return oTitel.Text; }
            set
            {
                oTitel.Text = value;
                oTitel.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>The colour behind the title and text (the packing view shows a done count in green).</summary>
        public Brush TextColor
        {
            get { return Background; }
            set { Background = value; }
        }
    }
}
