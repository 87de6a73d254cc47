/*
 * Entity mapped to the vCustomActionParameter view, one row per action parameter, tied to its
 * action through cActionName.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Database.Entities;

namespace melveFen.Workflows.CustomWorkflows.Models;

[Table("vCustomActionParameter", Schema = "CustomWorkflows")]
public class CustomActionParameterDbo : EntityBase
{
    [Column("cActionName")]
    public string ActionName { get; set; }

    [Column("nPos")]
    public int Pos { get; set; }

    [Column("cName")]
    public string Name { get; set; }

    /// <summary>
    /// Holds a SqlDbType name such as int or numeric, which CustomActionParameter parses.
    /// </summary>
    [Column("cDataType")]
    public string DataType { get; set; }

    [Column("cDisplayName")]
    public string DisplayName { get; set; }

    [Column("cDescription")]
    public string Description { get; set; }

    [Column("cParameterName")]
    public string ParameterName { get; set; }

    [Column("cUserType")]
    public string UserType { get; set; }
}
