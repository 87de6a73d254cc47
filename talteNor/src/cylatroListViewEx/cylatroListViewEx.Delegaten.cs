/*
 * Declares handler delegates for the list view argument classes, plus the OrderBy sort enum. Some
 * handlers take only the argument object, others also take a sender. The end-editing argument type
 * is shared by two delegates.
 */
using System.Windows.Forms;

using talteNor.cylatroListViewEx.Filter;
using prireTec;

namespace talteNor.cylatroListViewEx
{
    #region Delegates

    public delegate void cylatroKeyPressedEventHandler(cylatroKeyPressed e);
    public delegate void cylatroDataRefreshedEventHandler(cylatroDataRefreshed e);
    public delegate void cylatroHeaderSortedEventHandler(cylatroHeaderSorted e);
    public delegate void cylatroItemCheckedEventHandler(cylatroItemCheckedEventArgs e);
    /// <summary>
    /// It has the same signature as cylatroSubItemEndEditingEventHandler, but the two are distinct
    /// types. A method can be bound to either one, but an instance of one cannot be assigned to the
    /// other.
    /// </summary>
    public delegate void cylatroAfterSubItemEndEditingEventHandler(object sender, cylatroSubItemEndEditingEventArgs e);
    public delegate void cylatroSubItemEventHandler(object sender, cylatroSubItemEventArgs e);
    public delegate void cylatroSubItemEndEditingEventHandler(object sender, cylatroSubItemEndEditingEventArgs e);
    public delegate void cylatroAfterColumnClickEventHandler(cylatroAfterColumnClick e);
    public delegate void cylatroAfterColumnReorderedEventHandler(cylatroAfterColumnReordered e);
    public delegate void cylatroListViewItemCreatedEventHandler(cylatroListViewItemCreated e);
    public delegate void cylatroSubItemClickedEventHandler(cylatroSubItemEventArgs e);
    #endregion

}

namespace talteNor
{
    #region Enums
    public enum OrderBy
    {
        SortierungAufsteigend,
        SortierungAbsteigend,
        SortierungNone,
        SortierungLaengeAufsteigend,
        SortierungLaengeAbsteigend,
    }
    #endregion
}
