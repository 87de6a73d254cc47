/*
 * Turns a row double-click into a one-element array holding the row's ContactKey when the row is a
 * ContactlistEntity; any other result passes through unchanged.
 */
using CYLATRO.PPS.Facilities.Persistence.Entities;
using CYLATRO.Wawi.Style.Converter;

namespace CYLATRO.PPS.Facilities.Converters;

internal class RowDoubleClickEventArgsToContactKeyArrayConverter : RowDoubleClickEventArgsToDataRowConverter
{
	/// <inheritdoc />
	protected override object? Convert(object? sender, EventArgs args)
	{
		var result = base.Convert(sender, args);

		if (result is not ContactlistEntity kundenListe)
			return result;

		return new[] { kundenListe.ContactKey };
	}
}
