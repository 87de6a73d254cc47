/*
 * Holds the result of a translation check. Each member's Description holds its German message
 * text.
 */
using System.ComponentModel;

namespace melveFen.ControllerClasses.Ebay;

public enum EValidateTranslationResult
{
    [Description("Erfolgreich")]
    Erfolgreich = 0,
    [Description("Bitte geben Sie eine korrekte Übersetzung ein.")]
    Leer = 1,
    [Description("Übersetzung existiert bereits.")]
    Vorhanden = 2
}
