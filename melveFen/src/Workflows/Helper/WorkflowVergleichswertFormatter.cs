/*
 * Rewrites a comparison value for display: for decimal and double fields, a value parsed in the
 * current culture is printed with four decimals, so "1,5" under a German culture becomes "1,5000".
 * Values that are blank, unparsable or belong to any other field type pass through unchanged.
 */
using System;
using System.Globalization;
using melveFen.Forms.Workflows;
using static melveFen.Forms.Workflows.WorkflowPropertiesComboBox;

namespace melveFen.Workflows.Helper;

/// <summary>
/// Rein funktionäre Hilfsklasse für Workflow-Vergleichswerte
/// Normalisiert / formatiert Vergleichswerte je nach angezeigtem Objektfeld (ObjectBoxTyp).
/// </summary>
public static class WorkflowVergleichswertFormatter
{
    public static string NormalizeForDisplay(string vergleichswert, ObjectBoxTyp objectBoxTyp)
    {
        switch (objectBoxTyp)
        {
            case ObjectBoxTyp.Dezimal:
            case ObjectBoxTyp.Double:
                {
                    if (string.IsNullOrWhiteSpace(vergleichswert))
                        return vergleichswert;

                    // NumberStyles.Number accepts a sign, a decimal point and thousands
                    // separators, but not exponents.
                    if (!decimal.TryParse(vergleichswert, NumberStyles.Number, CultureInfo.CurrentCulture, out var d))
                        return vergleichswert; // ungültig -> unverändert

                    // Builds the format string "F4", so the precision is always four decimals.
                    var format = string.Format(CultureInfo.InvariantCulture, "F{0}", 4);      // z.B. F4
                    return d.ToString(format, CultureInfo.CurrentCulture);
                }

            default:
                return vergleichswert;
        }
    }
}
