using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

/// <summary>
/// Useful information about the TeilbarkeitsTyp which may change.
/// </summary>
public class TeilbarkeitsTypChangingEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new instance of <see cref="TeilbarkeitsTypChangingEventArgs"/>.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    /// <param name="newValue">The new value.</param>
    public TeilbarkeitsTypChangingEventArgs(TeilbarkeitsTyp oldValue, TeilbarkeitsTyp newValue)
    {
        // OldValue and NewValue are read-only; handlers can only veto the change through
        // PreventChange, not alter the target value.
        OldValue = oldValue;
        // PreventChange defaults to false, so with no handler setting it the change is allowed.
        NewValue = newValue;
    }

    /// <summary>
    /// The old value.
    /// </summary>
    public TeilbarkeitsTyp OldValue { get; }

    /// <summary>
    /// The new value.
    /// </summary>
    public TeilbarkeitsTyp NewValue { get; }

    /// <summary>
    /// Indicates whether the change should be prevented.
    /// </summary>
    public bool PreventChange { get; set; }
}
