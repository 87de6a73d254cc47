using System.Xml.Serialization;

namespace PayPalSoapApi
{
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public enum AverageTransactionPriceType
    {
        [XmlEnum(Name="AverageTransactionPrice-Not-Applicable")]
        AverageTransactionPriceNotApplicable,
        
        [XmlEnum(Name="AverageTransactionPrice-Range1")]
        AverageTransactionPriceRange1,
        
        [XmlEnum(Name="AverageTransactionPrice-Range2")]
        AverageTransactionPriceRange2,
        
        [XmlEnum(Name="AverageTransactionPrice-Range3")]
        AverageTransactionPriceRange3,
        
        [XmlEnum(Name="AverageTransactionPrice-Range4")]
        AverageTransactionPriceRange4,
        
        [XmlEnum(Name="AverageTransactionPrice-Range5")]
        AverageTransactionPriceRange5,
        
        [XmlEnum(Name="AverageTransactionPrice-Range6")]
        AverageTransactionPriceRange6,
        
        [XmlEnum(Name="AverageTransactionPrice-Range7")]
        AverageTransactionPriceRange7,
        
        [XmlEnum(Name="AverageTransactionPrice-Range8")]
        AverageTransactionPriceRange8,
        
        [XmlEnum(Name="AverageTransactionPrice-Range9")]
        AverageTransactionPriceRange9,
        
        [XmlEnum(Name="AverageTransactionPrice-Range10")]
        AverageTransactionPriceRange10,
    }
}
