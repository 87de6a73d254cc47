/*
 * Disposable detail view for a download file, holding a settable view model and raising a
 * parameterless event for HTML editing.
 */
using System;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Dateien;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    internal interface IDownloadDateienDetailsView : IDisposable
    {
        event Action OnHtmlEdit;
        
        ArtikelDownloadDateienDetailsViewModel ViewModel { get; set; }
    }
}
