using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.TransferObject;

namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen
{
    /// <summary>
    /// The stored layout of a grid: for one computer, for the user on all computers, or for every user.
    /// </summary>
    public class GridControlLayoutDto : TransferObjectBase
    {
        public GridControlLayoutKey GridControlLayoutKey { get; set; }

        public LayoutSettingKey LayoutSettingKey { get; set; }

        public string LayoutValue { get; set; }

        public string ComputerName { get; set; }

        public bool IsUserGlobalLayout { get; set; }

        public bool IsWawiGlobalLayout { get; set; }
    }
}
