using System.ComponentModel;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Der Name eines Attributs in einer Sprache (tAttributSprache); kSprache 0 ist der sprachunabhängige Name.
    /// </summary>
    public interface IAttributSprache : INotifyPropertyChanged
    {
        int SpracheKey { get; }

        string AttributName { get; set; }
    }
}
