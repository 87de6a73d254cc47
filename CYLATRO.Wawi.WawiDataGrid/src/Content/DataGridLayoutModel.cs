namespace CYLATRO.Wawi.WawiDataGrid.Content
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Mvvm.Model;

    /// <summary>
    /// The stored layout of a grid as the column chooser handles it.
    /// </summary>
    public class DataGridLayoutModel : ModelBase
    {
        public GridControlLayoutKey GridControlLayoutKey { get; set; }

        public LayoutSettingKey LayoutSettingKey { get; set; }

        public string RawLayoutSettings { get; set; }

        public string ComputerName { get; set; }

        public bool IsUserGlobalLayout { get; set; }

        public bool IsWawiGlobalLayout { get; set; }
    }
}
