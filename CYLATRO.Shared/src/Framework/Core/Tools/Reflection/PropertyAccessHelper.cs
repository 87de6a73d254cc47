using System;
using System.Linq.Expressions;
using System.Reflection;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    /// <summary>
    /// Reads the member that a lambda such as <c>() =&gt; DataSource</c> names.
    /// </summary>
    public static class PropertyAccessHelper
    {
        /// <summary>
        /// The name of the member named by <paramref name="property"/>; a conversion around it is allowed.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            Expression body = property.Body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert ? unary.Operand : property.Body;
            return body is MemberExpression member ? member.Member.Name : throw new ArgumentException($"'{property}' names no member.", nameof(property));
        }

        /// <summary>
        /// The property named by <paramref name="property"/>; a conversion around it is allowed.
        /// </summary>
        public static PropertyInfo GetPropertyInfo<T>(Expression<Func<T>> property)
        {
            Expression body = property.Body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert ? unary.Operand : property.Body;
            return body is MemberExpression { Member: PropertyInfo propertyInfo } ? propertyInfo : throw new ArgumentException($"'{property}' names no property.", nameof(property));
        }
    }
}
