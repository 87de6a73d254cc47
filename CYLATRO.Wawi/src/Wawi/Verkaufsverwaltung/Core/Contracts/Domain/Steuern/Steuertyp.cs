using CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// How a sale is taxed (the order's nSteuereinstellung, numbered as 013's <see cref="SalesOrderTaxSetting"/>): taxable,
    /// an intra-community delivery, tax free by reverse charge, where the customer owes the tax, or tax free (third country).
    /// </summary>
    public enum Steuertyp
    {
        Steuerpflichtig = (int)SalesOrderTaxSetting.DeliveryWithVat,
        InnergemeinschaftlicheLieferung = (int)SalesOrderTaxSetting.IntraCommunityDelivery,
        ReverseCharge = (int)SalesOrderTaxSetting.ExemptFromVatReverseCharge,
        Steuerfrei = (int)SalesOrderTaxSetting.ExemptFromVat
    }
}
