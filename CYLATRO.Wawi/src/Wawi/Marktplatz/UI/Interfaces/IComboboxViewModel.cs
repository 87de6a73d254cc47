using System.Collections;

namespace CYLATRO.Wawi.Marktplatz.UI.Interfaces
{
    /// <summary>
    /// The choices of a filter combo box, the first one standing for "all".
    /// </summary>
    public interface IComboboxViewModel
    {
        IEnumerable Items { get; }
    }
}
