/*
 * Reads a value from an object, optionally as a string, and returns display values as one string.
 */
namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowEigenschaftList
{
    object Wert(object obj, bool returnValueAsString);
    string GetDisplayValues();
}
