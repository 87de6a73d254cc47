using System.ComponentModel;

namespace prireTec.classes.Models.Einheit
{
    /// <summary>
    /// A sales unit (Verkaufseinheit, tEinheit) with its names in the languages in use (tEinheitSprache): the unit
    /// management edits it, the article details offer it for the packaging unit and the packages.
    /// </summary>
    public interface IEinheit : INotifyPropertyChanged
    {
        /// <summary>The key (kEinheit); 0 until the unit is saved.</summary>
        int Pk { get; }

        /// <summary>The unit's code (Einheitenkürzel).</summary>
        string Code { get; set; }

        /// <summary>The name in the standard language.</summary>
        string StandardSpracheName { get; }

        /// <summary>The name in the language (kSprache); empty where it has none.</summary>
        string GetName(int kSprache);

        void SetName(int kSprache, string cName);

        /// <summary>True when the unit is new or something was changed since loading or saving.</summary>
        bool HasChanged { get; }

        /// <summary>Writes the unit and its names; a name left empty is removed.</summary>
        void Save();

        /// <summary>Removes the unit with its names; false where it may not be removed.</summary>
        bool Delete();
    }
}
