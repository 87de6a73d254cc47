/*
 * Entity mapped to the vCustomAction view in the CustomWorkflows schema, one row per custom
 * action.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Database.Annotations;
using CYLATRO.Database.Entities;

namespace melveFen.Workflows.CustomWorkflows.Models;

[Table("vCustomAction", Schema = "CustomWorkflows")]
public class CustomActionDbo : EntityBase
{
    [Column("cName")]
    public string Name { get; set; }

    [Column("cDisplayName")]
    public string DisplayName { get; set; }

    [Column("cDescription")]
    public string Description { get; set; }

    /// <summary>
    /// Cast to WorkflowObjectId for filtering by the repository, and separate from ObjectId, which
    /// is compared with the version code.
    /// </summary>
    [Column("nObjekt")]
    public int Objekt { get; set; }

    [Column("cVersionCode")]
    public string VersionCode { get; set; }

    [Column("object_id")]
    public int ObjectId { get; set; }

    /// <summary>
    /// Links parameter rows whose cActionName equals this row's cName, and starts as an empty list
    /// so it can be enumerated.
    /// </summary>
    [Relation("Parameter", "cName", "cActionName", true, 1)]
    public List<CustomActionParameterDbo> Parameter { get; set; } = new List<CustomActionParameterDbo>();
}
