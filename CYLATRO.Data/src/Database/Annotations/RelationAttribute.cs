using System;

namespace CYLATRO.Database.Annotations
{
    /// <summary>
    /// Marks a list property of an entity as the rows of another entity joined to it: those whose column
    /// <see cref="ForeignColumn"/> holds the value of this entity's column <see cref="Column"/>. It is no column of the
    /// entity's table; <see cref="SelectionQueryBuilder{T}"/> fills it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RelationAttribute : Attribute
    {
        public RelationAttribute(string name, string column, string foreignColumn, bool isCollection, int level)
        {
            Name = name;
            Column = column;
            ForeignColumn = foreignColumn;
            IsCollection = isCollection;
            Level = level;
        }

        /// <summary>The relation's name (the property's).</summary>
        public string Name { get; }

        /// <summary>This entity's column that the joined rows refer to.</summary>
        public string Column { get; }

        /// <summary>The joined entity's column that holds the value of <see cref="Column"/>.</summary>
        public string ForeignColumn { get; }

        /// <summary>True: the property holds a list of rows.</summary>
        public bool IsCollection { get; }

        /// <summary>The relation's level below the entity (1: its own rows).</summary>
        public int Level { get; }
    }
}
