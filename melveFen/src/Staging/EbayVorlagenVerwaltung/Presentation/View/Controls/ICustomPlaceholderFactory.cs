/*
 * Creates placeholders by name; each placeholder holds its name and textbox text and raises
 * notifications when either property changes.
 */
using System.ComponentModel;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Controls
{
    public interface ICustomPlaceholderFactory
    {
        ICustomPlacerholder CreatePlaceholder(string placeholderName);
    }

    public interface ICustomPlacerholder : INotifyPropertyChanged
    {
        string PlaceholderName { get; set; }
        string TextboxText { get; set; }
    }
}
