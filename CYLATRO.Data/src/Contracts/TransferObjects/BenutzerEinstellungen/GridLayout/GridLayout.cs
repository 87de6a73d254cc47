using System.Collections.Generic;

namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout
{
    /// <summary>
    /// A user's layout of a grid as it is stored (JSON in dbo.tUserLayout.cWert): its columns by key and the grid's
    /// formatting rules (JSON text that names the columns by key).
    /// </summary>
    public class GridLayout
    {
        public GridLayout(Dictionary<string, GridLayoutColumn> columns, string formats)
        {
            Columns = columns ?? new Dictionary<string, GridLayoutColumn>();
            Formats = formats;
        }

        public Dictionary<string, GridLayoutColumn> Columns { get; }

        public string Formats { get; }
    }
}
