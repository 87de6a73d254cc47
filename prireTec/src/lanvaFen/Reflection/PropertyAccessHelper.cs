using System;
using System.Linq.Expressions;
using System.Reflection;

namespace lanvaFen.Reflection
{
    /// <summary>
    /// Reads the property that a lambda such as <c>x =&gt; x.Name</c> names on <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">is the type that declares the property.</typeparam>
    public static class PropertyAccessHelper<T>
    {
        /// <summary>
        /// The name of the property named by <paramref name="property"/>.
        /// </summary>
        public static string GetPropertyName<TProp>(Expression<Func<T, TProp>> property)
        {
            return GetPropertyInfo(property).Name;
        }

        /// <summary>
        /// The property named by <paramref name="property"/>; it must be a plain member access, a conversion around it is allowed.
        /// </summary>
        public static PropertyInfo GetPropertyInfo<TProp>(Expression<Func<T, TProp>> property)
        {
            Expression oBody = property.Body;
            if (oBody is UnaryExpression oUnary && oUnary.NodeType == ExpressionType.Convert)
            {
                oBody = oUnary.Operand;
            }

            if (oBody is MemberExpression oMember && oMember.Member is PropertyInfo oProperty)
            {
                return oProperty;
            }

            throw new ArgumentException($"'{property}' names no property of {typeof(T).Name}.", nameof(property));
        }
    }
}
