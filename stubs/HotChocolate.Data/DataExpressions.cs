// Stand-in for HotChocolate.Data: helpers shared by filtering and sorting.
using System.Linq.Expressions;
using System.Reflection;

namespace HotChocolate.Data;

internal static class DataExpressions
{
    /// <summary>The GraphQL field name of a property: its name with a lower first letter.</summary>
    public static string MemberName(LambdaExpression property)
        => property.Body is MemberExpression member
            ? FieldName(member.Member.Name)
            : throw new ArgumentException("The expression must select a property.", nameof(property));

    public static string FieldName(string name) => char.ToLowerInvariant(name[0]) + name[1..];

    /// <summary>The property of <paramref name="type"/> that the GraphQL field name stands for.</summary>
    public static PropertyInfo Property(Type type, string fieldName)
        => type.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
           ?? throw new GraphQLException($"The field '{fieldName}' is not a property of {type.Name}.");
}
