/*
 * Holds serializable transfer types: a gateway result wrapper that carries a value plus an
 * optional error, image and manufacturer records with per-locale text lists, a log translation
 * record, identity keys, and lazy chunking helpers for product sequences. Each key class decides
 * through IsNew whether a record is unsaved, by testing its id fields for 0 or an empty string.
 * The two chunk extensions split a sequence into consecutive groups while walking one shared
 * enumerator, so each group has to be read before the next group is requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// Pairs a gateway call's value with an optional error. Result is set even when the result is
    /// faulted. IsFaulted is true when an exception is present or the message is not blank.
    /// </summary>
    public class DraderioGatewayResult<TResult>
    {
        /// <summary>
        /// Backing store for Exception. It stays null when only a message was given, and the getter
        /// then builds an exception from that message.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Success case. The message is set to empty rather than null, so Exception returns null
        /// and IsFaulted is false.
        /// </summary>
        public DraderioGatewayResult(TResult result)
        {
            Result = result;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Error given by message only. A null or empty message gives a non-faulted result. A
        /// message of only spaces still counts as faulted, because the Exception getter wraps any
        /// non-empty message and IsFaulted then sees a non-null exception.
        /// </summary>
        public DraderioGatewayResult(TResult result, string errorMessage)
        {
            Result = result;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// exception must not be null. Its Message is read at once, while ErrorMessage is still
        /// unset, so the getter returns the stored null and the read throws NullReferenceException.
        /// </summary>
        public DraderioGatewayResult(TResult result, Exception exception)
        {
            Result = result;
            Exception = exception;
            ErrorMessage = Exception.Message;
        }

        [DataMember]
        public TResult Result { get; private set; }

        [DataMember]
        public Exception Exception
        {
            // When no exception was stored but a message exists, each read creates a new Exception
            // instance. Two reads are therefore not reference-equal, and neither has a stack
            // trace, since it was never thrown.
            get { return _exception == null && !string.IsNullOrEmpty(ErrorMessage) ? new Exception(ErrorMessage) : _exception; }
            set { _exception = value; }
        }

        [IgnoreDataMember]
        public bool IsFaulted => Exception != null || !string.IsNullOrWhiteSpace(ErrorMessage);

        [DataMember]
        public string ErrorMessage { get; private set; }
    }
}
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Image
{
    /// <summary>
    /// Image record with a remote URL and a list of per-locale entries that each carry a locale and
    /// an alt text.
    /// </summary>
    [DataContract]
    public class Image
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string relationId { get; set; }
        [DataMember]
        public int sort { get; set; }
        [DataMember]
        public string remoteUrl { get; set; }
        [DataMember]
        public string relationType { get; set; }
        [DataMember]
        public List<ImageI18n> i18ns { get; set; }
        [DataMember]
        public string name { get; set; }
    }

    [DataContract]
    public class ImageI18n
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int imageId { get; set; }
        [DataMember]
        public string locale { get; set; }
        [DataMember]
        public string altText { get; set; }
    }
}
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Keys
{
    [DataContract]
    public class BildKey : IdentityKey
    {
        /// <summary>
        /// The parameterless constructor sets kBild to 0, so a default-built key reports IsNew as
        /// true.
        /// </summary>
        public BildKey() : this(0)
        {

        }

        public BildKey(int kBild)
        {
            this.kBild = kBild;
        }

        [Key]
        [DataMember]
        public int kBild { get; protected set; }

        public override bool IsNew()
        {
            return (kBild == 0);
        }
    }

    [DataContract]
    public class CustomerKey : IdentityKey
    {
        public CustomerKey(int kKunde)
        {
            this.kKunde = kKunde;
        }

        [Key]
        [DataMember]
        public int kKunde { get; protected set; }

        /// <summary>
        /// -1 marks a fixed, non-new key, since IsNew checks only for 0. The other Cylatro keys
        /// follow the same rule.
        /// </summary>
        public static CustomerKey CylatroCustomerKey = new CustomerKey(-1);

        public override bool IsNew()
        {
            return (kKunde == 0);
        }
    }

    [DataContract]
    public class FulfillmentDeliveryKey : IdentityKey
    {
        /// <summary>
        /// Starts with an empty DeliveryId, which IsNew treats as new.
        /// </summary>
        public FulfillmentDeliveryKey() : this(string.Empty)
        {
        }

        public FulfillmentDeliveryKey(string kLieferschein)
        {
            DeliveryId = kLieferschein;
        }

        /// <summary>
        /// Stores the number as text. new FulfillmentDeliveryKey(0) holds "0" and, unlike the
        /// parameterless constructor, is not new.
        /// </summary>
        public FulfillmentDeliveryKey(int kLieferschein) : this(kLieferschein.ToString())
        {
        }

        [Key]
        [DataMember]
        public string DeliveryId { get; protected set; }

        /// <summary>
        /// Turns DeliveryId back into a number. int.TryParse leaves 0 when the text is null, empty
        /// or not an integer, so "abc" and a new key both yield 0.
        /// </summary>
        public int GetkLieferschein()
        {
            int kLieferschein;
            int.TryParse(DeliveryId, out kLieferschein);
            return kLieferschein;
        }

        public override bool IsNew()
        {
            return string.IsNullOrEmpty(DeliveryId);
        }
    }

    [DataContract]
    public class FulfillmentOrderKey : IdentityKey
    {
        public FulfillmentOrderKey(int kFulfillmentAuftrag, int kBestellung = 0)
        {
            this.kFulfillmentAuftrag = kFulfillmentAuftrag;
            this.kBestellung = kBestellung;
        }

        [Key]
        [DataMember]
        public int kFulfillmentAuftrag { get; protected set; }

        [Key]
        [DataMember]
        public int kBestellung { get; protected set; }

        public static FulfillmentOrderKey CylatroFulfillmentOrderKey = new FulfillmentOrderKey(-1, -1);

        /// <summary>
        /// Composite key: it counts as new only when both parts are 0. (0, 5) and (7, 0) are
        /// treated as existing keys.
        /// </summary>
        public override bool IsNew()
        {
            return (kFulfillmentAuftrag == 0 && kBestellung == 0);
        }
    }

    [DataContract]
    public class FulfillmentOrderPosKey : IdentityKey
    {
        public FulfillmentOrderPosKey(int kFulfillmentAuftragPos)
        {
            this.kFulfillmentAuftragPos = kFulfillmentAuftragPos;
        }

        [Key]
        [DataMember]
        public int kFulfillmentAuftragPos { get; protected set; }

        public static FulfillmentOrderPosKey CylatroFulfillmentOrderPosKey = new FulfillmentOrderPosKey(-1);

        public override bool IsNew()
        {
            return (kFulfillmentAuftragPos == 0);
        }
    }

    [DataContract]
    public class FulfillmentProductKey : IdentityKey
    {
        /// <summary>
        /// Not marked as a DataMember, so a data contract serializer leaves it out, as it does
        /// cArtNr. It exists only in memory, through GetObjectId and SetObjectId.
        /// </summary>
        private string _objectId;

        public FulfillmentProductKey(int kArtikel, string cJfpid)
        {
            _objectId = null;
            this.kArtikel = kArtikel;
            this.cJfpid = cJfpid;
        }

        [Key, DataMember]
        public int kArtikel { get; protected set; }

        [Key, DataMember]
        public string cJfpid { get; protected set; }

        public string cArtNr { get; set; }

        public string GetObjectId()
        {
            return _objectId;
        }

        public void SetObjectId(string objectId)
        {
            _objectId = objectId;
        }

        public static FulfillmentProductKey CylatroFulfillmentProductKey = new FulfillmentProductKey(-1, string.Empty);

        /// <summary>
        /// New only when kArtikel is 0 and cJfpid is null or empty. The -1 instance with an empty
        /// cJfpid is therefore not new.
        /// </summary>
        public override bool IsNew()
        {
            return (kArtikel == 0 && string.IsNullOrEmpty(cJfpid));
        }
    }

    [DataContract]
    public class FulfillmentStockHistoryKey : IdentityKey
    {
        public FulfillmentStockHistoryKey(int kArtikelHistory)
        {
            this.kArtikelHistory = kArtikelHistory;
        }

        [Key]
        [DataMember]
        public int kArtikelHistory { get; protected set; }

        public static FulfillmentStockHistoryKey CylatroFulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(-1);

        public override bool IsNew()
        {
            return (kArtikelHistory == 0);
        }
    }

    [DataContract]
    public class FulfillmentSupplierOrderKey : IdentityKey
    {
        public FulfillmentSupplierOrderKey(int kLieferantenBestellung)
        {
            this.kLieferantenBestellung = kLieferantenBestellung;
        }

        [Key]
        [DataMember]
        public int kLieferantenBestellung { get; protected set; }

        public static FulfillmentSupplierOrderKey CylatroFulfillmentSupplierOrderKey = new FulfillmentSupplierOrderKey(-1);

        public override bool IsNew()
        {
            return (kLieferantenBestellung == 0);
        }
    }

    [DataContract]
    public class FulfillmentSupplierOrderPosKey : IdentityKey
    {
        public FulfillmentSupplierOrderPosKey(int kLieferantenBestellungPos)
        {
            this.kLieferantenBestellungPos = kLieferantenBestellungPos;
        }

        [Key]
        [DataMember]
        public int kLieferantenBestellungPos { get; protected set; }

        public static FulfillmentSupplierOrderPosKey CylatroFulfillmentSupplierOrderPosKey = new FulfillmentSupplierOrderPosKey(-1);

        public override bool IsNew()
        {
            return (kLieferantenBestellungPos == 0);
        }
    }

    [DataContract]
    public class OrderKey : IdentityKey
    {
        public OrderKey(int kBestellung)
        {
            this.kBestellung = kBestellung;
        }

        [Key]
        [DataMember]
        public int kBestellung { get; protected set; }

        public static OrderKey CylatroOrderKey = new OrderKey(-1);

        public override bool IsNew()
        {
            return (kBestellung == 0);
        }
    }

    [DataContract]
    public class WarehouseKey : IdentityKey
    {
        public WarehouseKey(int kWarenlager)
        {
            this.kWarenlager = kWarenlager;
        }

        [Key]
        [DataMember]
        public int kWarenlager { get; protected set; }

        public static WarehouseKey CylatroWarehouseKey = new WarehouseKey(-1);

        public override bool IsNew()
        {
            return (kWarenlager == 0);
        }
    }
}
namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    [DataContract]
    public class LogTranslation
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string LogId { get; set; }
        [DataMember]
        public string Locale { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Left out of serialization. After deserialization it holds false, whatever it held
        /// before.
        /// </summary>
        [IgnoreDataMember]
        public bool IsNew { get; set; }
    }
}
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Manufacturer
{
    [DataContract]
    public class Manufacturer
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string websiteUrl { get; set; }
        [DataMember]
        public string urlPath { get; set; }
        [DataMember]
        public int sort { get; set; }
        [DataMember]
        public List<ManufacturerI18n> i18ns { get; set; }
    }

    [DataContract]
    public class ManufacturerI18n
    {
        [DataMember]
        public int manufacturerId { get; set; }
        [DataMember]
        public string titleTag { get; set; }
        [DataMember]
        public string metaKeywords { get; set; }
        [DataMember]
        public string metaDescription { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string locale { get; set; }
    }
}
namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    public static class FulfillmentProductChunk
    {
        /// <summary>
        /// Splits the sequence into consecutive groups of at most chunkSize: seven items with
        /// chunkSize 3 give groups of 3, 3 and 1. As an iterator, it checks chunkSize only when
        /// enumeration starts, not when it is called. All groups read one enumerator, so each group
        /// must be consumed before the next is requested, and an earlier group read later does not
        /// return its items.
        /// </summary>
        public static IEnumerable<IEnumerable<Fulfillment.ProductDto>> Chunks(this IEnumerable<Fulfillment.ProductDto> enumerable, int chunkSize)
        {
            if (chunkSize < 1)
            {
                throw new ArgumentException("chunkSize must be positive");
            }

            // The shared enumerator is disposed only when the outer enumeration ends or is
            // disposed.
            using (var e = enumerable.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var remaining = chunkSize;
                    // local copies for the hoisted closure
                    var innerMoveNext = new Func<bool>(() => --remaining > 0 && e.MoveNext());

                    yield return e.GetChunk(innerMoveNext);
                    // Skips whatever the caller left unread in this chunk, so the next chunk
                    // starts at the right element even if a chunk was ignored or only partly read.
                    while (innerMoveNext())
                    {
                        /* discard elements skipped by inner iterator */
                    }
                }
            }
        }

        static IEnumerable<Fulfillment.ProductDto> GetChunk(this IEnumerator<Fulfillment.ProductDto> e, Func<bool> innerMoveNext)
        {
            // The outer loop has already moved to the first item, so do-while yields Current
            // before any further move.
            do
            {
                yield return e.Current;
            } while (innerMoveNext());
        }
    }

    public static class ProductChunk
    {
        /// <summary>
        /// Same chunking as FulfillmentProductChunk.Chunks, for B2BProductDto sequences, with the
        /// same rule that groups are read in order.
        /// </summary>
        public static IEnumerable<IEnumerable<TransferObjects.Product.B2BProductDto>> Chunks(this IEnumerable<TransferObjects.Product.B2BProductDto> enumerable, int chunkSize)
        {
            if (chunkSize < 1)
            {
                throw new ArgumentException("chunkSize must be positive");
            }

            using (var e = enumerable.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var remaining = chunkSize;
                    // local copies for the hoisted closure
                    var innerMoveNext = new Func<bool>(() => --remaining > 0 && e.MoveNext());

                    yield return e.GetChunk(innerMoveNext);
                    // Drains the unread rest of the chunk so the outer MoveNext lands on the next
                    // chunk's first item.
                    while (innerMoveNext())
                    {
                        /* discard elements skipped by inner iterator */
                    }
                }
            }
        }

        static IEnumerable<TransferObjects.Product.B2BProductDto> GetChunk(this IEnumerator<TransferObjects.Product.B2BProductDto> e, Func<bool> innerMoveNext)
        {
            // Yields the item the outer loop already moved to, then advances only while the
            // chunk's counter allows.
            do
            {
                yield return e.Current;
            } while (innerMoveNext());
        }
    }
}
