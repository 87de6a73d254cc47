/*
 * Works out how a property is shown in the workflow combo box, and which enum type it maps to,
 * based on whether its full name contains "Positionstyp".
 */
namespace melveFen.Models.Extensions;

using System;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Workflows;

public static class NamedPropertyInfoExtension
{
    public static WorkflowPropertiesComboBox.ObjectBoxTyp ByteToObjectBoxType(this NamedPropertyInfo pi)
    {
        // Only the name is checked, case-sensitively, so any property whose full name contains
        // "Positionstyp" gets EnumDaten whatever its type; all other properties get Unbekannt.
        if (pi.FullName.Contains("Positionstyp"))
        {
            return WorkflowPropertiesComboBox.ObjectBoxTyp.EnumDaten;
        }

        return WorkflowPropertiesComboBox.ObjectBoxTyp.Unbekannt;
    }

    public static Type ToEnumType(this NamedPropertyInfo pi)
    {
        // Only byte and byte? properties are remapped; for example, a byte? property named with
        // "Positionstyp" returns the non-nullable typeof(Positionstyp).
        if (pi.PropertyType != typeof(byte) && pi.PropertyType != typeof(byte?))
        {
            return pi.PropertyType;
        }

        if (pi.FullName.Contains("Positionstyp"))
        {
            return typeof(Positionstyp);
        }

        return pi.PropertyType;
    }
}
