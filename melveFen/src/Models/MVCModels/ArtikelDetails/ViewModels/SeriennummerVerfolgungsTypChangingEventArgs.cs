using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

/// <summary>
/// Useful information about the SeriennummerVerfolgungsTyp which may change.
/// </summary>
public class SeriennummerVerfolgungsTypChangingEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new instance of <see cref="SeriennummerVerfolgungsTypChangingEventArgs"/>.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    /// <param name="newValue">The new value.</param>
    public SeriennummerVerfolgungsTypChangingEventArgs(SeriennummerVerfolgungsTyp oldValue, SeriennummerVerfolgungsTyp newValue)
    {
        // Both values are fixed at creation so handlers all see the same pending change.
        OldValue = oldValue;
        // PreventChange starts false, so the change goes ahead unless a handler sets it to true.
        NewValue = newValue;
    }

    /// <summary>
    /// The old value.
    /// </summary>
    public SeriennummerVerfolgungsTyp OldValue { get; }

    /// <summary>
    /// The new value.
    /// </summary>
    public SeriennummerVerfolgungsTyp NewValue { get; }

    /// <summary>
    /// Indicates whether the change should be prevented.
    /// </summary>
    public bool PreventChange { get; set; }
}
