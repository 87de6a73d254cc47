/*
 * Gives the image maintenance view a data context built from the article details model, and
 * disposes that view together with the controller.
 */
using System;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    internal sealed class ArtikelBilderController : IDisposable
    {
        private readonly ArtikelbildpflegeView _view;

        public ArtikelBilderController(IArtikelDetailsContext model, ArtikelbildpflegeView view)
        {
            _view = view;
            view.DataSource = new ArtikelbilderContext(model);
        }

        public void Dispose()
        {
            // The controller owns the view it was given and disposes it.
            _view?.Dispose();
        }
    }
}
