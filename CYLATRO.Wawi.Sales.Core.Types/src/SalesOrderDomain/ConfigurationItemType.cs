/*
 * None, value 0, comes first; ConfigurationItem and Component follow as 1 and 2.
 */
namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

public enum ConfigurationItemType
{
    None,
    ConfigurationItem,
    Component
}
