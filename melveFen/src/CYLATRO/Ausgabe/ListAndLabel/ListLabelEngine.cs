using evrilix.ListLabel22;

namespace CYLATRO.Ausgabe.ListAndLabel
{
    /// <summary>
    /// Creates the List &amp; Label instances that the template management uses to create projects.
    /// </summary>
    public static class ListLabelEngine
    {
        public static ListLabel CreateInstance()
        {
            return new ListLabel { AutoShowSelectFile = false, AutoShowPrintOptions = false };
        }
    }
}
