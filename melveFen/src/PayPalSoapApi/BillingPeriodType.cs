using System.Xml.Serialization;

namespace PayPalSoapApi
{
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public enum BillingPeriodType
    {
        NoBillingPeriodType,
        
        Day,
        
        Week,
        
        SemiMonth,
        
        Month,
        
        Year,
    }
}
