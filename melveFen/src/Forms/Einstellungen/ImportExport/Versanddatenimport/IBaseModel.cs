/*
 * Internal change-notifying model contract with asynchronous initialisation and saving, each
 * returning a Task that callers can await.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace melveFen.Forms.Einstellungen.ImportExport.Versanddatenimport
{
    internal interface IBaseModel : INotifyPropertyChanged
    {
        Task InitializeAsync();
        
        Task SaveAsync();
    }
}
