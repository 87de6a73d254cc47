using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView.Permission;

namespace melveFen.Classes.ListView
{
    /// <summary>
    /// Prepares the list views for the logged-in user: they ask the user's right to customize them
    /// (<see cref="ListViewCustomizationPermissionChecker"/>) when a column is to be moved.
    /// </summary>
    internal static class ListViewInitializer
    {
        public static void Initialize()
        {
            DataListView.PermissionChecker = new ListViewCustomizationPermissionChecker();
        }
    }
}
