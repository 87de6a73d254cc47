using System;
using System.ComponentModel;

namespace prireTec.classes.Models.Einheit.Mass
{
    /// <summary>
    /// A measuring unit (Mengeneinheit, tMassEinheit) with its names in the languages in use (tMassEinheitSprache):
    /// the unit management edits it, the article details use it for the content and the base price, converting
    /// between units of the same base (kg and g, l and ml) by the factor to their reference unit.
    /// </summary>
    public interface IMassEinheit : INotifyPropertyChanged, IEquatable<IMassEinheit>
    {
        /// <summary>The key (kMassEinheit); 0 until the unit is saved.</summary>
        int MassEinheitId { get; }

        /// <summary>The unit's code by which the program addresses it (Einheitenkürzel).</summary>
        string Code { get; set; }

        /// <summary>The code shown with amounts (kg, ml).</summary>
        string DisplayCode { get; set; }

        /// <summary>The unit this one converts into; null where it is a reference unit itself or converts into none.</summary>
        IMassEinheit BezugsEinheit { get; }

        /// <summary>How many reference units one of this unit is.</summary>
        double BezugsMassEinheitFaktor { get; }

        /// <summary>The name in the standard language.</summary>
        string StandardSpracheName { get; }

        /// <summary>True when the unit is new or something was changed since loading or saving.</summary>
        bool HasChanged { get; }

        /// <summary>Writes the unit and its names; a name left empty is removed.</summary>
        void Save();

        /// <summary>Removes the unit with its names; false for a unit given with the database, which stays.</summary>
        bool Delete();

        /// <summary>True when both units convert into the same reference unit (or are it), so amounts convert.</summary>
        bool HasEqualEinheitStamm(IMassEinheit andereEinheit);
    }
}
