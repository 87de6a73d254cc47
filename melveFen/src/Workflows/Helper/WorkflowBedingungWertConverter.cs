using System;

namespace melveFen.Workflows.Helper;

public static class WorkflowBedingungWertConverter
{
    /// <summary>
    /// Returns null when either argument is null; a matching type is returned as is without
    /// conversion.
    /// </summary>
    public static IComparable Convert(object wert, Type targetType)
    {
        if (wert == null || targetType == null)
            return null;

        if (targetType == wert.GetType())
            return (IComparable)wert;

        // Nullable targets are unwrapped first, because neither the enum, date and time branches
        // nor ChangeType handle Nullable types directly.
        targetType = Nullable.GetUnderlyingType(targetType) ?? targetType;

        if (targetType.IsEnum)
            return (IComparable)Enum.Parse(targetType, wert.ToString());

        if (targetType == typeof(DateTime))
            return DateTime.Parse(wert.ToString());

        if (targetType == typeof(TimeSpan))
            return TimeSpan.Parse(wert.ToString());

        return (IComparable)System.Convert.ChangeType(wert, targetType);
    }
}
