/*
 * Disposable view of file types bound to a delta list, raising one event to add a type and one
 * carrying the view model to delete.
 */
using System;
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Dateien;
using prireTec.Collections;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    public interface IDateiTypView : IDisposable
    {
        event Action AddDateiTyp;
        event Action<DateitypViewModel> DeleteDateiTyp;
        
        IDeltaList<DateitypViewModel> DataSource { get; set; }
    }
}
