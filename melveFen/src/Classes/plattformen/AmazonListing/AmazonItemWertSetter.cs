using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Writes the article's own value into a field that the category's template maps to a property of the article
    /// (<see cref="AmazonItem.WawiEigenschaft"/>, a workflow property path): the property is read from the group's
    /// article and converted into the field's form. A field without such a mapping keeps its value.
    /// </summary>
    public class AmazonItemWertSetter : IAmazonItemWertSetter
    {
        private readonly WorkflowEigenschaftListFactory _workflowEigenschaftListFactory;
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IWawiToAmazonWertConverter _wawiToAmazonWertConverter;

        public AmazonItemWertSetter(WorkflowEigenschaftListFactory workflowEigenschaftListFactory, IAmazonDatabaseGateway amazonDatabaseGateway,
                                    IWawiToAmazonWertConverter wawiToAmazonWertConverter)
        {
            _workflowEigenschaftListFactory = workflowEigenschaftListFactory;
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _wawiToAmazonWertConverter = wawiToAmazonWertConverter;
        }

        public void SetWert(AmazonItem item, IAmazonGroup amazonGroup)
        {
            if (string.IsNullOrEmpty(item.WawiEigenschaft))
            {
                return;
            }
            IWorkflowEigenschaftList eigenschaft = _workflowEigenschaftListFactory.Create(item.WawiEigenschaft);
            var wert = (string)eigenschaft.Wert(_amazonDatabaseGateway.GetArtikel(amazonGroup.ArtikelKey), true);
            item.Wert = _wawiToAmazonWertConverter.Convert(wert, item);
        }
    }
}
