using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.ControllerClasses.ArtikelDetails.Shared
{
    /// <summary>
    /// One tab of the article details: the page it stands for, and its requests to show another page.
    /// </summary>
    public interface IArtikelDetailTabPage
    {
        ArtikeldetailsTabPage DetailsTabPage { get; }

        /// <summary>
        /// Raised when the tab asks the details to show another page.
        /// </summary>
        event EventHandler<ArtikelDetailsTabNavigationEventArgs>? RequestTabNavigation;
    }
}
