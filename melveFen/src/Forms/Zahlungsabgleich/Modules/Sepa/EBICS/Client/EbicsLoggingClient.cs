/*
 * Wraps another IEbicsClient and logs at debug level the order type, the result and business code,
 * and a summary of each returned data segment. Segments are logged only when the order succeeded
 * and has data.
 */
using System;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal class EbicsLoggingClient : IEbicsClient
{
    private readonly IEbicsClient _client;
    private readonly ILogger? _logger;

    public EbicsLoggingClient(IEbicsClient client, ILogger? logger)
    {
        _client = client;
        _logger = logger;
    }

    public EbicsErrorClass ExecuteOrder(EbicsOrder order)
    {
        _logger?.Debug("[EbicsTrace] Order " + order.OrderType);
        var response = _client.ExecuteOrder(order);
        _logger?.Debug($"[EbicsTrace] Result {response} - {order.BusinessReturnCode}");
        if (!order.Success || order.OrderData == null)
        {
            return response;
        }

        for (int i = 0; i < order.OrderData.SegmentCount; i++)
        {
            // GetSegment is 1-based, while the logged segment number is the zero-based loop index.
            var segment = order.OrderData.GetSegment(i + 1);
            try
            {
                string content = segment.ToString();

                // Text starting with "PK" is treated as ZIP and only its length is logged. Text
                // starting with "<" is logged in full as XML, and anything else is logged as
                // length only.
                if (content.StartsWith("PK"))
                {
                    _logger?.Debug($"[EbicsTrace] Segment #{i}: [ZIP Daten - {content.Length} bytes]");
                }
                else if (content.StartsWith("<"))
                {
                    _logger?.Debug($"[EbicsTrace] Segment #{i}: {content}");
                }
                else
                {
                    _logger?.Debug($"[EbicsTrace] Segment #{i}: [Binärdaten - {content.Length} bytes]");
                }
            }
            catch
            {
                // If the segment can't be turned into text, its Length is logged instead.
                _logger?.Debug($"[EbicsTrace] Segment #{i}: [Binärdaten - {segment.Length} bytes]");
            }
        }
        return response;
    }
}
