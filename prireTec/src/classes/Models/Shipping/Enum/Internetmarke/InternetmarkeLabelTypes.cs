/*
 * Lists the Internetmarke products as they are stored with a shipping method. Each member has an
 * explicit number, and a stored setting is read back by that number. So the number is what must
 * stay fixed; the name and the position in the list can change without affecting stored data.
 */
namespace prireTec.classes.Models.Shipping.Enum.Internetmarke
{
    /// <summary>
    /// Die Produkte der Internetmarke, wie sie bei der Versandart gespeichert werden (EFilialeLabelType); jedes trägt die
    /// Nummer seines Gegenstücks in der Auswahl der Einstellungen, die eine gespeicherte Einstellung an ihrer Nummer liest.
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
        /// <summary>
        /// Sits after 11 in the source but keeps its own value of 39. Because every value is
        /// explicit, reordering the members changes no stored number.
        /// </summary>
        WarensendungBis2000GAdLabelSizeNeu = 39,
        PostkarteAdLabelInternational = 12,
        StandardbriefAdLabelInternational = 13,
        KompaktbriefAdLabelInternational = 14,
        GrossbriefAdLabelInternational = 15,
        /// <summary>
        /// No member has 16 or 17, and none has 24 to 26 before 27. A stored number in these gaps
        /// still casts to this enum, but the result has no name and Enum.IsDefined returns false
        /// for it.
        /// </summary>
        Maxibrief1000AdLabelInternational = 18,
        Maxibrief2000AdLabelInternational = 19,
        WarenbriefAdLabelInternational = 20,
        PresseUndBuch500AdLabel = 21,
        PresseUndBuch1000AdLabel = 22,
        PresseUndBuch2000AdLabel = 23,
        WarenpostServiceType_DangerousGoods = 27,
        WarenpostServiceType_XS_EU = 28,
        WarenpostServiceType_XS_International = 29,
        WarenpostServiceType_S_EU = 30,
        WarenpostServiceType_S_International = 31,
        WarenpostServiceType_M_EU = 32,
        WarenpostServiceType_M_International = 33,
        WarenpostServiceType_L_EU = 34,
        WarenpostServiceType_L_International = 35,
        WarenpostServiceType_Kilopreise_EU = 36,
        WarenpostServiceType_Kilopreise_International = 37,
        BriefServiceType_Kilopreise_International = 38
    }
}
