using prireTec;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Values follow the Win32 scroll bar request codes; vertical and horizontal names share
    /// values, so a value cannot tell them apart.
    /// </summary>
    public enum ScrollBarCommands
    {
        SB_LINEUP = 0,
        SB_LINELEFT = 0,
        SB_LINEDOWN = 1,
        SB_LINERIGHT = 1,
        SB_PAGEUP = 2,
        SB_PAGELEFT = 2,
        SB_PAGEDOWN = 3,
        SB_PAGERIGHT = 3,
        SB_THUMBPOSITION = 4,
        SB_THUMBTRACK = 5,
        SB_TOP = 6,
        SB_LEFT = 6,
        SB_BOTTOM = 7,
        SB_RIGHT = 7,
        SB_ENDSCROLL = 8,
    }

    /// <summary>
    /// Definiert Konstanten die von der cylatroListViewEx angesprochen werden können um bestimmt Verhalten zu ergänzen.
    /// </summary>
    public static class cylatroListViewExDefines
    {
        /// <summary>
        /// Der Text für den ein Überfüllungsbutton eingerichtet werden soll.
        /// </summary>
        internal const string HeaderOverFill = "TotalerOverkill";
        /// <summary>
        /// Names used as action identifiers by the list; renaming a value breaks whatever matches
        /// against the string.
        /// </summary>
        internal const string SortHeader = "SortHeader";
        internal const string EditHeader = "EditHeader";
        internal const string ResetHeader = "ResetHeader";
        internal const string ShowAllHeader = "ShowAllHeader";
        internal const string EditColor = "EditColor";
        internal const string ResetColor = "ResetColor";
        internal const string EditSummary = "EditSummary";
        internal const string ResetSummary = "ResetSummary";
        internal const string DataExport = "DataExport";

        /// <summary>
        /// Header add and delete action identifiers.
        /// </summary>
        internal const string HeaderActionDelete = "HEADER_DELETE";
        internal const string HeaderActionADD = "HEADER_ADD";

        /// <summary>
        /// Die Sortierung wird in der cylatroListViewEx deaktiviert
        /// </summary>
        internal const int cylatroListViewExOrderByNone = 0;

        /// <summary>
        /// Sortiert aufsteigend
        /// </summary>
        internal const int cylatroListViewExOrderByAufsteigend = 1;

        /// <summary>
        /// Sortiert absteigend
        /// </summary>
        internal const int cylatroListViewExOrderByAbsteigend = 2;
    }

    /// <summary>
    /// Vordefinition der möglichen Operationen
    /// </summary>
    public enum cylatroListViewExFilterOperation
    {
        /// <summary>
        /// x genau wie y
        /// </summary>
        StringIstGenau,
        /// <summary>
        /// x beginnt mit y
        /// </summary>
        StringFängtAnMit,
        /// <summary>
        /// x endend mit y
        /// </summary>
        StringEndetMit,
        /// <summary>
        /// x enthält y
        /// </summary>
        StringEnthält,
        /// <summary>
        /// x ist leer
        /// </summary>
        StringIstLeer,
        /// <summary>
        /// x ist nicht leer
        /// </summary>
        StringIstNichtLeer,
        /// <summary>
        /// x beginnt nicht mit y
        /// </summary>
        StringFängtNichtAnMit,
        /// <summary>
        /// x endet nicht mit y
        /// </summary>
        StringEndetNichtMit,
        /// <summary>
        /// x enthält nicht y
        /// </summary>
        StringEnthältNicht,
        /// <summary>
        /// x ist anders als y
        /// </summary>
        StringIstNichtGenau,
        /// <summary>
        /// x früher als y
        /// </summary>
        DatumÄlter,
        /// <summary>
        /// x später als y
        /// </summary>
        DatumJünger,
        /// <summary>
        /// x ist genau wie y
        /// </summary>
        DatumIstGleich,
        /// <summary>
        /// x früher oder ist wie y
        /// </summary>
        DatumÄlterGleich,
        /// <summary>
        /// x später oder ist wie y
        /// </summary>
        DatumJüngerGleich,
        /// <summary>
        /// x kleiner y
        /// </summary>
        ZahlKleiner,
        /// <summary>
        /// x größer als y
        /// </summary>
        ZahlGrößer,
        /// <summary>
        /// x ist wie y
        /// </summary>
        ZahlGleich,
        /// <summary>x enthält y, wie <see cref="StringEnthält"/> (der Name der Auftragsliste der Picklisten).</summary>
        LIKE = StringEnthält,
    }

    /// <summary>
    /// Definition der Vergleichsoperation bei Berechnung der FilterRule IF-Exists
    /// </summary>
    public enum cylatroListViewExObjectListOperaton
    {
        /// <summary>
        /// None applies no comparison over the object list.
        /// </summary>
        None,
        Count,
        CountBigger,
        CountSmaler,
        Sum,
    }
}
