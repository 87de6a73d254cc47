using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Artikel
{
    /// <summary>
    /// What the workflows change on the articles.
    /// </summary>
    public interface IArtikelWorkflowsService
    {
        /// <summary>Makes the person the article's only responsible person.</summary>
        WorkflowServiceResult UpdateVerantwortlichePerson(int kArtikel, IProductComplianceContactAggregate verantwortlichePerson);
    }
}
