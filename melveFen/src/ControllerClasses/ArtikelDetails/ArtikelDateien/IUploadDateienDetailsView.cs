/*
 * Disposable upload detail view that only raises two parameterless events, for HTML editing and
 * for choosing a file type.
 */
using System;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    internal interface IUploadDateienDetailsView : IDisposable
    {
        event Action OnHtmlEdit;
        
        event Action OnSelectDateiTyp;
    }
}
