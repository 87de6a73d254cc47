using System.Data;
using Dapper;

namespace CYLATRO.PPS.Facilities.Persistence;

/// <summary>
/// Reads the column kContact into a <see cref="ContactKey"/> and writes a key as its number.
/// </summary>
internal sealed class ContactKeyTypeHandler : SqlMapper.TypeHandler<ContactKey>
{
	public override ContactKey Parse(object value) => new(Convert.ToInt32(value));

	public override void SetValue(IDbDataParameter parameter, ContactKey value) => parameter.Value = value.kContact;
}
