/*
 * Disposable detail view for a media file, holding a settable view model and raising events for
 * HTML editing and for selecting a file by an int.
 */
using System;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Dateien;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    internal interface IMedienDateienDetailsView : IDisposable
    {
        event Action<int> OnSelectFile;
        
        event Action OnHtmlEdit;

        ArtikelMedienDateienDetailsViewModel ViewModel { get; set; }
    }
}
