/*
 * Declares a disposable Merkmal selector controller and a disposable Merkmal selector view. The
 * controller has a nullable view, a nullable view model and a setDatasource method taking an
 * IMerkmalGruppeModel. The view shares the same view model type and offers SelectName.
 */
using prireTec.classes.Models.MerkmalGruppen;
using System;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector
{
    public interface IMerkmalSelectorController : IDisposable
    {
        IMerkmalSelectorView? View { get; set; }
        IMerkmalSelectorViewModel? ViewModel { get; set; }

        void setDatasource(IMerkmalGruppeModel merkmal);
    }

    public interface IMerkmalSelectorView : IDisposable
    {

        IMerkmalSelectorViewModel? ViewModel { get; set; }

        void SelectName();
    }
}
