/*
 * A CsvHelper converter that parses decimals in a fixed culture, so "1.234,56" gives 1234.56 under
 * a German culture. Any failure, including null or empty text, becomes an
 * InvalidSettlementEntryException naming the mapped member.
 */
using System;
using System.Globalization;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.Converter;

internal class DecimalConverter : DefaultTypeConverter
{
	private readonly CultureInfo _cultureInfo;

	public DecimalConverter(CultureInfo cultureInfo)
	{
		_cultureInfo = cultureInfo;
	}

	public override object ConvertFromString(string? text, IReaderRow row, MemberMapData memberMapData)
	{
		try
		{
			return decimal.Parse(text, _cultureInfo);
		}
		catch (Exception ex)
		{
			throw new InvalidSettlementEntryException(memberMapData.Member.Name, ex);
		}
	}
}
