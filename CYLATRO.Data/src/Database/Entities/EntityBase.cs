namespace CYLATRO.Database.Entities
{
    /// <summary>
    /// The base of an entity class of the data layer: the class names its table and columns with [Table], [Column] and
    /// [Key], and its rows go to and from the database through <see cref="IDatabaseConnection"/> (temporary tables of
    /// them too: <see cref="QueryTools.SqlTempTableCreator"/>). It declares no column of its own.
    /// </summary>
    public abstract class EntityBase
    {
        /// <summary>
        /// Copies this entity's values into <paramref name="item"/>, an entity of the same class; an entity class that
        /// has values to copy overrides it. The base holds none, so it copies nothing.
        /// </summary>
        protected virtual void CopyTo(EntityBase item)
        {
        }
    }
}
