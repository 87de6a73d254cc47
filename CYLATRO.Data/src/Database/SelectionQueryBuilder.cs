/*
 * Reads every row of T. Then, for each public property that carries a RelationAttribute, it reads
 * the whole table of the property's element type and gives each row a new list of the items whose
 * foreign column equals that row's column. The matching runs in memory, with one extra read per
 * relation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Database.Annotations;

namespace CYLATRO.Database
{
    /// <summary>
    /// Reads the rows of the entity <typeparamref name="T"/> on the connection it is handed, with the rows that its
    /// <see cref="RelationAttribute"/> lists join to them.
    /// </summary>
    public class SelectionQueryBuilder<T>
    {
        /// <summary>
        /// This is the parameterless generic FindAll, bound to an element type only at run time in
        /// FillRelation.
        /// </summary>
        private static readonly MethodInfo FindAllMethod = typeof(IDatabaseConnection).GetMethod(nameof(IDatabaseConnection.FindAll), Type.EmptyTypes);

        /// <summary>Every row of the entity's table, each with its related rows.</summary>
        public IList<T> FindAll(IDatabaseConnection connection)
        {
            IList<T> rows = connection.FindAll<T>();
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var relation = property.GetCustomAttribute<RelationAttribute>();
                if (relation != null)
                {
                    FillRelation(connection, rows, property, relation);
                }
            }

            return rows;
        }

        private static void FillRelation(IDatabaseConnection connection, IList<T> rows, PropertyInfo property, RelationAttribute relation)
        {
            // The property type must have exactly one generic argument and a public parameterless
            // constructor, and it must implement IList.
            Type elementType = property.PropertyType.GetGenericArguments().Single();
            var related = ((IEnumerable)FindAllMethod.MakeGenericMethod(elementType).Invoke(connection, null)).Cast<object>().ToList();
            PropertyInfo column = ColumnProperty(typeof(T), relation.Column);
            PropertyInfo foreignColumn = ColumnProperty(elementType, relation.ForeignColumn);
            foreach (T row in rows)
            {
                var list = (IList)Activator.CreateInstance(property.PropertyType);
                object value = column.GetValue(row);
                // Values are compared with object.Equals, so both properties must hold the same
                // type: a boxed int 4 does not equal a boxed long 4.
                foreach (object item in related.Where(item => Equals(foreignColumn.GetValue(item), value)))
                {
                    list.Add(item);
                }

                property.SetValue(row, list);
            }
        }

        /// <summary>
        /// Matches the column name without regard to case and throws unless exactly one property
        /// maps to it.
        /// </summary>
        private static PropertyInfo ColumnProperty(Type type, string column) =>
            EntityMap.Get(type).Properties.Single(p => string.Equals(EntityMap.Column(p), column, StringComparison.OrdinalIgnoreCase));
    }
}
