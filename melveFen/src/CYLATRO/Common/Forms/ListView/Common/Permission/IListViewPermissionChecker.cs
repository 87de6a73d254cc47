namespace CYLATRO.Common.Forms.ListView.Common.Permission
{
    /// <summary>
    /// Whether the user may customize the list views (rearrange their columns).
    /// </summary>
    public interface IListViewPermissionChecker
    {
        bool CheckPermission();
    }
}
