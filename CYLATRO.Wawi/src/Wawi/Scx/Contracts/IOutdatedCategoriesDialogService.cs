namespace CYLATRO.Wawi.Scx.Contracts
{
    /// <summary>
    /// Shows the further channels' shop categories that their channel no longer offers (the window's event kind
    /// <c>NotificationOutdatedShopCategory</c>).
    /// </summary>
    public interface IOutdatedCategoriesDialogService
    {
        void ShowDialog();
    }
}
