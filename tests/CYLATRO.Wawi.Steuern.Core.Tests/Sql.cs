using CYLATRO.Database;
using NSubstitute;

namespace CYLATRO.Wawi.Steuern.Core.Tests;

/// <summary>
/// Reads what a handler sent to a faked <see cref="IDatabaseConnection"/>.
/// </summary>
internal static class Sql
{
    /// <summary>The statements run with ExecuteNonQuery or ExecuteScalar, with their parameter objects.</summary>
    public static List<(string Text, object Parameters)> Statements(IDatabaseConnection connection) =>
        connection.ReceivedCalls()
                  .Where(call => call.GetMethodInfo().Name is nameof(IDatabaseConnection.ExecuteNonQuery) or nameof(IDatabaseConnection.ExecuteScalar))
                  .Select(call => ((string)call.GetArguments()[0]!, call.GetArguments()[1]!))
                  .ToList();

    public static object? Value(object parameters, string name) => parameters.GetType().GetProperty(name)!.GetValue(parameters);
}
