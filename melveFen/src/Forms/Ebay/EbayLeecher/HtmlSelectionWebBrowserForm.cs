using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Ebay.EbayLeecher
{
    /// <summary>
    /// Shows a listing's description (HTML) in a browser, where the user marks text: the listing import's preview and its
    /// marking of the description's start or end. The footer's buttons are the caller's (<see cref="SetButtons"/>).
    /// </summary>
    public class HtmlSelectionWebBrowserForm : cylatroDialog
    {
        private readonly cylatroDialogHeader _header = new cylatroDialogHeader { Name = "dialogHeader", Dock = DockStyle.Top, Height = 50, BackColor = Color.White };
        private readonly WebBrowser _browser = new WebBrowser { Name = "webBrowser", Dock = DockStyle.Fill, AllowNavigation = false };
        private readonly cylatroDialogFooter _footer = new cylatroDialogFooter { Name = "dialogFooter", Dock = DockStyle.Bottom };
        private string _documentText;

        public HtmlSelectionWebBrowserForm()
        {
            Name = "HtmlSelectionWebBrowserForm";
            MinimumSize = new Size(600, 400);
            Size = new Size(900, 700);
            Controls.Add(_browser);
            Controls.Add(_header);
            Controls.Add(_footer);
        }

        /// <summary>The HTML shown.</summary>
        public string DocumentText
        {
            get => _documentText;
            set
            {
                _documentText = value;
                _browser.DocumentText = value ?? string.Empty;
            }
        }

        /// <summary>The window's title.</summary>
        public string FormText
        {
            get => Text;
            set => Text = value;
        }

        public string DialogHeaderText
        {
            get => _header.Text;
            set => _header.Text = value;
        }

        public string DialogHeaderDescription
        {
            get => _header.Description;
            set => _header.Description = value;
        }

        /// <summary>The text the user has marked in the browser, without its markup (null when nothing is marked).</summary>
        public string SelectedPlainText
        {
            get
            {
                try
                {
                    object dom = _browser.Document?.DomDocument;
                    object selection = dom?.GetType().InvokeMember("selection", System.Reflection.BindingFlags.GetProperty, null, dom, null);
                    object range = selection?.GetType().InvokeMember("createRange", System.Reflection.BindingFlags.InvokeMethod, null, selection, null);
                    return range?.GetType().InvokeMember("text", System.Reflection.BindingFlags.GetProperty, null, range, null) as string;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>The footer's buttons: OK closes with OK, Cancel and Close with Cancel.</summary>
        public void SetButtons(params cylatroFooterType[] buttons)
        {
            _footer.setButtonsDynamically(buttons);
            foreach (cylatroFooterType button in buttons)
            {
                if (button == cylatroFooterType.Close)
                {
                    GetButton(button).DialogResult = DialogResult.Cancel;
                }
            }
        }

        public Button GetButton(cylatroFooterType button) => _footer.getButton(button);
    }
}
