namespace prireTec.classes.Models.Shipping.Enum.Internetmarke
{
    /// <summary>
    /// Die Produkte der Internetmarke, wie sie bei der Versandart gespeichert werden (EFilialeLabelType); keine Datei
    /// nennt ihre Nummern, sie folgen der Reihenfolge, in der die Einstellungen der Versandart sie zuordnen.
    /// </summary>
    public enum InternetmarkeLabelTypes
    {
        NONE = 0,
        PostkarteAdLabelSize = 1,
        StandardbriefAdLabelSize = 2,
        KompaktbriefLabelSizeOneOrTwo = 3,
        GrossbriefAdLabelSize = 4,
        Maxibrief1000AdLabelSize = 5,
        MaxibriefPlusBis2000gIncMBf = 6,
        MaxibriefPlusBzlUeber1000G = 7,
        StreifbandzeitungBis50G = 8,
        Streifbandzeitung51GBis500G = 9,
        Streifbandzeitung501GBis1000G = 10,
        WarensendungBis2000GAdLabelSize = 11,
        WarensendungBis2000GAdLabelSizeNeu = 12,
        PostkarteAdLabelInternational = 13,
        StandardbriefAdLabelInternational = 14,
        KompaktbriefAdLabelInternational = 15,
        GrossbriefAdLabelInternational = 16,
        Maxibrief1000AdLabelInternational = 17,
        Maxibrief2000AdLabelInternational = 18,
        WarenbriefAdLabelInternational = 19,
        PresseUndBuch500AdLabel = 20,
        PresseUndBuch1000AdLabel = 21,
        PresseUndBuch2000AdLabel = 22,
        WarenpostServiceType_DangerousGoods = 23,
        WarenpostServiceType_XS_EU = 24,
        WarenpostServiceType_XS_International = 25,
        WarenpostServiceType_S_EU = 26,
        WarenpostServiceType_S_International = 27,
        WarenpostServiceType_M_EU = 28,
        WarenpostServiceType_M_International = 29,
        WarenpostServiceType_L_EU = 30,
        WarenpostServiceType_L_International = 31,
        WarenpostServiceType_Kilopreise_EU = 32,
        WarenpostServiceType_Kilopreise_International = 33,
        BriefServiceType_Kilopreise_International = 34
    }
}
