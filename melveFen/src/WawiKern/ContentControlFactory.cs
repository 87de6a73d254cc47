using System.Windows.Controls;

namespace melveFen.WawiKern
{
    /// <summary>
    /// Creates the WPF content controls that the Windows Forms views host in an element host; they know the views of the sales
    /// window's overviews (<see cref="Forms.Verkaufsverwaltung.VerkaufsuebersichtVorlagen"/>).
    /// </summary>
    public static class ContentControlFactory
    {
        /// <summary>
        /// A content control for a view model, named <paramref name="name" /> where a caller names it.
        /// Stand-in: the DevExpress theme is not applied; the DevExpress WPF controls are not part of this build.
        /// </summary>
        public static ContentControl CreateContentControlWithDevExpressTheme(string name = null)
        {
            var contentControl = new ContentControl();
            if (!string.IsNullOrEmpty(name))
            {
                contentControl.Name = name;
            }

            // The views of the sales window's overviews, which no file holds.
            Forms.Verkaufsverwaltung.VerkaufsuebersichtVorlagen.Hinzufuegen(contentControl.Resources);

            return contentControl;
        }
    }
}
