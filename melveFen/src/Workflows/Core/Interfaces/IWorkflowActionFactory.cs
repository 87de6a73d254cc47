/*
 * Serializes actions to XML strings or into a database object, which reports success as a bool,
 * and deserializes them back from either source.
 */
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Core.Interfaces;

public interface IWorkflowActionFactory
{
    string SerializeAktion(cylatroAktion aktion);
    cylatroAktion DeserializeAktion(string xml);
    bool SerializeAktion(cylatroAktion aktion, evneRelaktion databaseObject);
    cylatroAktion DeserializeAktion(evneRelaktion workflowaktion);
}
