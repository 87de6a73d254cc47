using System.Data;
using CYLATRO.Shared.TransferObject.Identity;
using Dapper;

namespace CYLATRO.Wawi.Steuern.Core;

/// <summary>
/// Reads an int key column into a typed key (a NULL stays null) and writes a typed key as its int.
/// </summary>
internal sealed class KeyTypeHandler<TKey> : SqlMapper.TypeHandler<TKey>
    where TKey : SimpleIdentityKey
{
    public override TKey? Parse(object value) =>
        value == null || value is DBNull ? null : (TKey)Activator.CreateInstance(typeof(TKey), Convert.ToInt32(value))!;

    public override void SetValue(IDbDataParameter parameter, TKey? value)
    {
        parameter.DbType = DbType.Int32;
        parameter.Value = value == null ? DBNull.Value : value.GetIdentifier();
    }
}
