/*
 * Holds a product compliance contact aggregate and copies its address company name into FirmenName
 * once, in the constructor; later changes to the aggregate's address do not update FirmenName.
 */
namespace melveFen.Workflows.Konfiguration;

using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

using System.Diagnostics.CodeAnalysis;

[SuppressMessage("Design", "CA1812:Avoid uninstantiated internal internal", Justification = "Is instantiated via Reflection.")]
public class VerantwortlichePersonKonfiguratorProxy
{
    public VerantwortlichePersonKonfiguratorProxy(IProductComplianceContactAggregate productComplianceContactAggregate)
	{
        ProductComplianceContactAggregate = productComplianceContactAggregate;
        // A null aggregate or a null Address throws here.
        FirmenName = productComplianceContactAggregate.Address.CompanyName;
    }

    public IProductComplianceContactAggregate ProductComplianceContactAggregate { get; }

    public string FirmenName { get; private set; }
}
