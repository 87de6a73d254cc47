namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum CurrencyCodeType {
        AUD,

        BRL,

        CAD,

        CHF,

        CZK,

        DKK,

        EUR,

        GBP,

        HKD,

        HUF,

        ILS,

        JPY,

        MXN,

        NOK,

        NZD,

        PHP,

        PLN,

        SEK,

        SGD,

        THB,

        TWD,

        USD,
    }
}
