using System;
using System.Windows.Forms;

namespace melveFen.Forms.Wizard
{
    /// <summary>
    /// A page of the <see cref="Wizard"/>: it tells when it is left (with the page to go to, which its handlers may change)
    /// and when it is shown.
    /// </summary>
    public class WizardPage : Panel
    {
        /// <summary>The page ends the wizard: its Next button finishes.</summary>
        public bool IsFinishPage { get; set; }

        /// <summary>The page is left with Next.</summary>
        public event PageEventHandler CloseFromNext;

        /// <summary>The page is left with Back.</summary>
        public event PageEventHandler CloseFromBack;

        /// <summary>The page is shown after Next on the page before it.</summary>
        public event EventHandler ShowFromNext;

        /// <summary>The page is shown after Back on the page after it.</summary>
        public event EventHandler ShowFromBack;

        internal void OnCloseFromNext(PageEventArgs e)
        {
            CloseFromNext?.Invoke(this, e);
        }

        internal void OnCloseFromBack(PageEventArgs e)
        {
            CloseFromBack?.Invoke(this, e);
        }

        internal void OnShowFromNext(EventArgs e)
        {
            ShowFromNext?.Invoke(this, e);
        }

        internal void OnShowFromBack(EventArgs e)
        {
            ShowFromBack?.Invoke(this, e);
        }
    }
}
