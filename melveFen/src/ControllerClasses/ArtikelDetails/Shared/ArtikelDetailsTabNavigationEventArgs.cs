using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.ControllerClasses.ArtikelDetails.Shared
{
    /// <summary>
    /// The page of the article details that a tab asks to be shown.
    /// </summary>
    public sealed class ArtikelDetailsTabNavigationEventArgs : EventArgs
    {
        public ArtikelDetailsTabNavigationEventArgs(ArtikeldetailsTabPage requestedTabPage)
        {
            RequestedTabPage = requestedTabPage;
        }

        public ArtikeldetailsTabPage RequestedTabPage { get; }
    }
}
