using System;

namespace melveFen.Forms.Wizard
{
    /// <summary>
    /// Arguments of a wizard page's <see cref="WizardPage.CloseFromNext"/> and <see cref="WizardPage.CloseFromBack"/>:
    /// <see cref="Page"/> is the page the wizard goes to; a handler sets it to another page, or to the page itself to stay.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        /// <summary>The page the wizard shows next.</summary>
        public WizardPage Page { get; set; }
    }
}
