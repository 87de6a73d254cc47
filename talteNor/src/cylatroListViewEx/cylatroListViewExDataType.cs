namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// The numbers under which lists keep their column settings (<see cref="cylatroListViewEx.ListViewID"/>), for the lists that
    /// name theirs; the number is chosen (no file gives it), apart from the ones the windows set as plain numbers.
    /// </summary>
    public enum cylatroListViewExDataType
    {
        /// <summary>The positions of the drop shipping dialog of the delivery note window.</summary>
        DropShippingEinkauf = 53
    }
}
