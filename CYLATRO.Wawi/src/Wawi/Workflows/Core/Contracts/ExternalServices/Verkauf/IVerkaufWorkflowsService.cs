using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf.WorkflowParameters;

namespace CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf
{
    /// <summary>
    /// What the workflows change on the sales documents.
    /// </summary>
    public interface IVerkaufWorkflowsService
    {
        /// <summary>Sets the language of the order.</summary>
        WorkflowServiceResult SetLanguage(SetLanguageParameters parameters);
    }
}
