namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch
{
    /// <summary>
    /// The unit of a period of the last n units, counted back from today (today included).
    /// </summary>
    public enum DynamischeTypen
    {
        LetztenN_TageAngefangenBeiHeute,
        LetztenN_MonateAngefangenBeiHeute,
        LetztenN_JahreAngefangenBeiHeute
    }
}
