/*
 * A serial number with its priority and article, passed when reserving serial numbers.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliverySerialnumberPosition
{
    string Serialnumber { get; set; }
    int Priority { get; set; }
    ArtikelKey ArticleId { get; set; }
}
