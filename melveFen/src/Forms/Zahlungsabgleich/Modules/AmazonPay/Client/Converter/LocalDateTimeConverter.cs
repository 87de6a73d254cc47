/*
 * A CsvHelper converter that parses text as a DateTimeOffset, keeping any offset it contains. It
 * moves the value to the machine's local time and returns the DateTime part. Parse failures are
 * wrapped as InvalidSettlementEntryException with the member name.
 */
using System;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.Converter;

internal class LocalDateTimeConverter : DefaultTypeConverter
{
	public override object ConvertFromString(string? text, IReaderRow row, MemberMapData memberMapData)
	{
		try
		{
			DateTimeOffset dateTimeOffset = DateTimeOffset.Parse(text);
			dateTimeOffset = dateTimeOffset.ToLocalTime();
			return dateTimeOffset.DateTime;
		}
		catch (Exception ex)
		{
			throw new InvalidSettlementEntryException(memberMapData.Member.Name, ex);
		}
	}
}
