/*
 * Sets an order's language with one UPDATE and reports the result through WorkflowServiceResult;
 * the count of changed rows tells success from failure.
 */
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf.WorkflowParameters;
using prireTec;

namespace melveFen.Workflows.Services;

/// <summary>
/// The changes that workflows make on orders (Verkauf.tAuftrag).
/// </summary>
public class VerkaufWorkflowsService : IVerkaufWorkflowsService
{
    public WorkflowServiceResult SetLanguage(SetLanguageParameters parameters)
    {
        int geaendert = DB.executeNonQuery("UPDATE Verkauf.tAuftrag SET kSprache = @kSprache WHERE kAuftrag = @kAuftrag",
            new pelriTix("kSprache", parameters.SpracheKey.kSprache), new pelriTix("kAuftrag", parameters.AuftragKey.kAuftrag));
        // A count of 0 means no order has the key and is reported as not found; this code does not
        // check the language key against any language table.
        return geaendert > 0
            ? new WorkflowServiceResult(true, $"Die Auftragssprache wurde auf {parameters.SpracheKey.kSprache} gesetzt.")
            : new WorkflowServiceResult(false, $"Der Auftrag {parameters.AuftragKey.kAuftrag} wurde nicht gefunden.");
    }
}
