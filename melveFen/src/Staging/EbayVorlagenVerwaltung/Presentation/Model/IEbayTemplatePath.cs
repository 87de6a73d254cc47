/*
 * A settable path with a read-only IsEmpty flag that raises property change notifications.
 */
using System.ComponentModel;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation.Model
{
    internal interface IEbayTemplatePath : INotifyPropertyChanged
    {
        string Path { get; set; }
        bool IsEmpty { get; }
    }
}
