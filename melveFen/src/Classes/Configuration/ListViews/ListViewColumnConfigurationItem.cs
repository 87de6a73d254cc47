namespace melveFen.Classes.Configuration.ListViews
{
    /// <summary>
    /// One column of a saved list layout: its place, width and the binding or header it is found by.
    /// </summary>
    public class ListViewColumnConfigurationItem
    {
        public int SpaltenReihenfolge { get; set; }

        public string BindingName { get; set; }

        public string HeaderName { get; set; }

        public double ColumnWidth { get; set; }

        public bool IsColumnWidthPercentage { get; set; }
    }
}
