namespace CYLATRO.Database.Entities
{
    /// <summary>
    /// The base of an entity class of the data layer: the class names its table and columns with [Table], [Column] and
    /// [Key], and its rows go to and from the database through <see cref="IDatabaseConnection"/> (temporary tables of
    /// them too: <see cref="QueryTools.SqlTempTableCreator"/>). It declares no column of its own.
    /// </summary>
    public abstract class EntityBase
    {
    }
}
