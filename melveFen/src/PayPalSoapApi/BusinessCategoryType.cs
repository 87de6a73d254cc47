using System.Xml.Serialization;

namespace PayPalSoapApi
{
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public enum BusinessCategoryType
    {
        [XmlEnum(Name="Category-Unspecified")]
        CategoryUnspecified,
        
        Antiques,
        
        Arts,
        
        Automotive,
        
        Beauty,
        
        Books,
        
        Business,
        
        [XmlEnum(Name="Cameras-and-Photography")]
        CamerasandPhotography,
        
        Clothing,
        
        Collectibles,
        
        [XmlEnum(Name="Computer-Hardware-and-Software")]
        ComputerHardwareandSoftware,
        
        [XmlEnum(Name="Culture-and-Religion")]
        CultureandReligion,
        
        [XmlEnum(Name="Electronics-and-Telecom")]
        ElectronicsandTelecom,
        
        Entertainment,
        
        [XmlEnum(Name="Entertainment-Memorabilia")]
        EntertainmentMemorabilia,
        
        [XmlEnum(Name="Food-Drink-and-Nutrition")]
        FoodDrinkandNutrition,
        
        [XmlEnum(Name="Gifts-and-Flowers")]
        GiftsandFlowers,
        
        [XmlEnum(Name="Hobbies-Toys-and-Games")]
        HobbiesToysandGames,
        
        [XmlEnum(Name="Home-and-Garden")]
        HomeandGarden,
        
        [XmlEnum(Name="Internet-and-Network-Services")]
        InternetandNetworkServices,
        
        [XmlEnum(Name="Media-and-Entertainment")]
        MediaandEntertainment,
        
        [XmlEnum(Name="Medical-and-Pharmaceutical")]
        MedicalandPharmaceutical,
        
        [XmlEnum(Name="Money-Service-Businesses")]
        MoneyServiceBusinesses,
        
        [XmlEnum(Name="Non-Profit-Political-and-Religion")]
        NonProfitPoliticalandReligion,
        
        [XmlEnum(Name="Not-Elsewhere-Classified")]
        NotElsewhereClassified,
        
        [XmlEnum(Name="Pets-and-Animals")]
        PetsandAnimals,
        
        [XmlEnum(Name="Real-Estate")]
        RealEstate,
        
        Services,
        
        [XmlEnum(Name="Sports-and-Recreation")]
        SportsandRecreation,
        
        Travel,
        
        [XmlEnum(Name="Other-Categories")]
        OtherCategories,
    }
}
