using System;
using System.ComponentModel;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using CYLATRO.Wawi.Login.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.CommonClasses;

/// <summary>
/// Stellt ein CustomAttribute für jeden Marktplatzverwaltungsknoten im Menübaum zur Verfügung.
/// Die Description wird im Menübaum visuell angezeigt.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class MarktplatzKnotenDataAttribute : DescriptionAttribute
{
    /// <summary>
    /// Erstellt einen neuen Einstiegspunkt für die Marktplatzverwaltung.
    /// </summary>
    /// <param name="description">Label im Menübaum. Dieser Wert wird als "Description" verwendet.</param>
    /// <param name="parent">Elternknoten im Menubaum.</param>
    public MarktplatzKnotenDataAttribute(string description, MarktplatzKnoten parent = MarktplatzKnoten.Undefined)
        : base(description)
    {
        // Without an explicit parent the node gets Undefined, the default of the parameter.
        Parent = parent;
        // Nodes are visible unless a usage sets IsVisible to false.
        IsVisible = true;
        // Empty strings rather than null, so the flag names can be checked without null handling.
        VisibleByGlobalOptionsFlag = string.Empty;
        VisibleByFeatureFlag = string.Empty;
        // No feature flag type unless one is set explicitly on the attribute usage.
        FeatureFlagTyp = null;
    }

    /// <summary>
    /// Enthält den Wert des Elternknotens im Menübaum.
    /// </summary>
    public MarktplatzKnoten Parent { get; }

    /// <summary>
    /// Enthält den Namen des Symbols im Menübaum, welches neben diesem Eintrag angezeigt wird.
    /// </summary>
    public string? ImageKey { get; set; }

    /// <summary>
    /// Gibt an, ob der Knoten für den Benutzer sichtbar sein soll.
    /// </summary>
    public bool IsVisible { get; set; }

    /// <summary>
    /// Gibt einen Namen eines globalen Flags an, mit dem die Sichtbarkeit des Elements gesteuert wird.
    /// </summary>
    public string VisibleByGlobalOptionsFlag { get; set; }

    /// <summary>
    /// Gibt den Namen eines Feature-Flags an, mit dem die Sichtbarkeit des Elements gesteuert wird.
    /// </summary>
    public string VisibleByFeatureFlag { get; set; }

    /// <summary>
    /// Gibt den Typ des Feature-Flags an, mit dem die Sichtbarkeit des Elements gesteuert wird.
    /// </summary>
    public Type? FeatureFlagTyp { get; set; }

    /// <summary>
    /// Gibt an, ob die Sichtbarkeit des Elements invertiert werden soll.
    /// </summary>
    public bool InvertFeatureFlagVisible { get; set; }
}
