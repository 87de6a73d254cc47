/*
 * Gets the member that a lambda such as () => x.Name points to, and returns either its name or, by
 * casting, its PropertyInfo.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
namespace melveFen.Classes.Reflection
{
	internal static class PropertyTools
	{
		public static string GetPropertyName<T>(Expression<Func<T>> expression)
		{
			Debug.Assert(expression.NodeType == ExpressionType.Lambda, "Value must be a lamda expression");
			Debug.Assert((object) expression.Body is MemberExpression, "'x' should be a member expression");
			return ((MemberExpression) (object) expression.Body).Member.Name;
		}

		public static PropertyInfo GetPropertyInfo<T>(Expression<Func<T>> expression)
		{
			Debug.Assert(expression.NodeType == ExpressionType.Lambda, "Value must be a lamda expression");
			Debug.Assert((object) expression.Body is MemberExpression, "'x' should be a member expression");
			// A field in place of a property makes this cast throw InvalidCastException; the
			// asserts above run only in debug builds.
			return (PropertyInfo) (object) ((MemberExpression) (object) expression.Body).Member;
		}
	}
}
