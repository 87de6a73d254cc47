using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// A row of the database's INFORMATION_SCHEMA views that the update tasks read to see what exists before they change
    /// it: the name of a constraint (INFORMATION_SCHEMA.TABLE_CONSTRAINTS), or the name that a query selects as Name (a
    /// table's, <c>TABLE_NAME as Name</c>).
    /// </summary>
    internal class TableEntity
    {
        [Column("CONSTRAINT_NAME")]
        public string Name { get; set; }
    }
}
