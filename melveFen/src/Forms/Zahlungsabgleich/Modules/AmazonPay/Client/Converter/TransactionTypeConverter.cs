/*
 * A CsvHelper converter that maps CAPTURE and REFUND, in any letter case, to their transaction
 * types. Any other text, including null or empty, gives Unknown. Unlike the other converters, it
 * never throws.
 */
using System;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.Converter;

internal class TransactionTypeConverter : DefaultTypeConverter
{
	public override object ConvertFromString(string? text, IReaderRow row, MemberMapData memberMapData)
	{
		if (string.Equals("CAPTURE", text, StringComparison.OrdinalIgnoreCase))
		{
			return SettlementEntryTransactionType.Capture;
		}
		if (string.Equals("REFUND", text, StringComparison.OrdinalIgnoreCase))
		{
			return SettlementEntryTransactionType.Refund;
		}
		return SettlementEntryTransactionType.Unknown;
	}
}
