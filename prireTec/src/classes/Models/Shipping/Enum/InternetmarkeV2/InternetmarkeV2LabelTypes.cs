/*
 * Lists the Internetmarke version 2 products as they are stored with a shipping method. It uses
 * the same numbers, in the same order, as InternetmarkeLabelTypes, so a stored number falls on the
 * member at the same place in both lists.
 */
namespace prireTec.classes.Models.Shipping.Enum.InternetmarkeV2
{
    /// <summary>
    /// Die Produkte der Internetmarke (Version 2), wie sie bei der Versandart gespeichert werden; die Nummern sind die
    /// der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum InternetmarkeV2LabelTypes
    {
        None = 0,
        Postkarte = 1,
        Standardbrief = 2,
        Kompaktbrief = 3,
        Großbrief = 4,
        Maxibrief = 5,
        MaxibriefPlusBis2000gIncMBf = 6,
        MaxibriefPlusBZLUeber1000g = 7,
        StreifbandzeitungBis50g = 8,
        Streifbandzeitung51gBis500g = 9,
        Streifbandzeitung501gBis1000g = 10,
        Warensendung = 11,
        /// <summary>
        /// Is 39 rather than 12. The explicit values keep the following members at 12 and upward,
        /// whatever their position in the source.
        /// </summary>
        Warensendung2000 = 39,
        PostkarteInternational = 12,
        StandardbriefInternational = 13,
        KompaktbriefInternational = 14,
        GroßbriefInternational = 15,
        Maxibrief1000International = 18,
        Maxibrief2000International = 19,
        WarenbriefInternational = 20,
        PresseUndBuch500 = 21,
        PresseUndBuch1000 = 22,
        PresseUndBuch2000 = 23,
        /// <summary>
        /// No member holds 16, 17 or 24 to 26. Casting such a stored number gives a value with no
        /// name.
        /// </summary>
        WarenpostDangerousGoodsServiceType = 27,
        WarenpostXsEuServiceType = 28,
        WarenpostXsInternationalServiceType = 29,
        WarenpostSEuServiceType = 30,
        WarenpostSInternationalServiceType = 31,
        WarenpostMEuServiceType = 32,
        WarenpostMInternationalServiceType = 33,
        WarenpostLEuServiceType = 34,
        WarenpostLInternationalServiceType = 35,
        WarenpostKilotarifEuServiceType = 36,
        WarenpostKilotarifInternational = 37,
        BriefKilotarifInternational = 38
    }
}
