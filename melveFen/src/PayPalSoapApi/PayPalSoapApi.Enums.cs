namespace PayPalSoapApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum SubscribeTextType {
        
        /// <remarks/>
        BUYNOW,
        
        /// <remarks/>
        SUBSCRIBE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum TotalType {
        
        /// <remarks/>
        Total,
        
        /// <remarks/>
        EstimatedTotal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum TransactionEntityType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Auth,
        
        /// <remarks/>
        Reauth,
        
        /// <remarks/>
        Order,
        
        /// <remarks/>
        Payment,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum UnitOfMeasure {
        
        /// <remarks/>
        EA,
        
        /// <remarks/>
        Hours,
        
        /// <remarks/>
        Days,
        
        /// <remarks/>
        Seconds,
        
        /// <remarks/>
        CrateOf12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6Pack")]
        Item6Pack,
        
        /// <remarks/>
        GLI,
        
        /// <remarks/>
        GLL,
        
        /// <remarks/>
        LTR,
        
        /// <remarks/>
        INH,
        
        /// <remarks/>
        FOT,
        
        /// <remarks/>
        MMT,
        
        /// <remarks/>
        CMQ,
        
        /// <remarks/>
        MTR,
        
        /// <remarks/>
        MTK,
        
        /// <remarks/>
        MTQ,
        
        /// <remarks/>
        GRM,
        
        /// <remarks/>
        KGM,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        LBR,
        
        /// <remarks/>
        ANN,
        
        /// <remarks/>
        CEL,
        
        /// <remarks/>
        FAH,
        
        /// <remarks/>
        RESERVED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum UserChannelCodeType {
        
        /// <remarks/>
        WEB,
        
        /// <remarks/>
        MOBILE,
        
        /// <remarks/>
        POS,
        
        /// <remarks/>
        KIOSK,
        
        /// <remarks/>
        IHSTB,
        
        /// <remarks/>
        IVR,
        
        /// <remarks/>
        ADMIN,
        
        /// <remarks/>
        CSOPS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum UserSelectedFundingSourceType {
        
        /// <remarks/>
        ELV,
        
        /// <remarks/>
        CreditCard,
        
        /// <remarks/>
        ChinaUnionPay,
        
        /// <remarks/>
        BML,
        
        /// <remarks/>
        Finance,
        
        /// <remarks/>
        QIWI,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum UserWithdrawalLimitTypeType {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Limited,
        
        /// <remarks/>
        Unlimited,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum WalletItemType {
        
        /// <remarks/>
        MERCHANT_COUPON,
        
        /// <remarks/>
        LOYALTY_CARD,
        
        /// <remarks/>
        MANUFACTURER_COUPON,
        
        /// <remarks/>
        MERCHANT_CLOSED_LOOP_OFFER,
    }
}
