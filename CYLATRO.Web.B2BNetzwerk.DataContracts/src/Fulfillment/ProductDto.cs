/*
 * Product master data exchanged for fulfillment: identifiers, dimensions and weights, handling
 * flags, part list, categories and picture. Besides the empty constructor, a copy constructor
 * duplicates another instance through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class ProductDto
    {
        /// <summary>
        /// Declared so that a parameterless constructor still exists next to the copy constructor.
        /// </summary>
        public ProductDto()
        {
            
        }

        /// <summary>
        /// Copies every writable public property of the source's runtime type onto this instance
        /// and writes each property name to Trace. The copy is shallow: PartItems, Categories,
        /// CategoryIds and the Picture bytes are shared with the source. A null source throws on
        /// GetType. CategoryIds is copied too, although it is left out of serialization.
        /// </summary>
        public ProductDto(ProductDto productDto)
        {
            var type = productDto.GetType();
            var properties = type.GetProperties().Where(property => property.CanWrite);
            foreach (var property in properties)
            {
                property.SetValue(this, property.GetValue(productDto));
                System.Diagnostics.Trace.WriteLine(property.Name);
            }
        }
        [DataMember]
        public Keys.FulfillmentProductKey FulfillmentProductKey { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string Asin { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string Epid { get; set; }

        [DataMember]
        public string HazardIdNumber { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public bool IsBatch { get; set; }

        [DataMember]
        public bool IsBestBefore { get; set; }

        [DataMember]
        public string Isbn { get; set; }

        [DataMember]
        public bool IsDivisible { get; set; }

        [DataMember]
        public bool IsPartMasterProduct { get; set; }

        [DataMember]
        public List<PartItemDto> PartItems { get; set; }

        [DataMember]
        public bool IsSerialNumber { get; set; }

        [DataMember]
        public double Length { get; set; }

        [DataMember]
        public double ProductWeight { get; set; }

        [DataMember]
        public double ShippingWeight { get; set; }

        [DataMember]
        public string Sku { get; set; }

        [DataMember]
        public string Taric { get; set; }

        [DataMember]
        public string UnNumber { get; set; }

        [DataMember]
        public string OriginCountry { get; set; }

        [DataMember]
        public string Upc { get; set; }

        [DataMember]
        public double Vat { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public byte[] Picture { get; set; }

        [DataMember]
        public string ManufacturerNumber { get; set; }

        [DataMember]
        public string CylatroFulfillmentUserId { get; set; }

        [DataMember]
        public string ProductGroup { get; set; }

        [DataMember]
        public List<List<CategoryDto>> Categories { get; set; }

        /// <summary>
        /// Left out of serialization, so it only has a value inside the process that set it.
        /// </summary>
        [IgnoreDataMember]
        public List<string> CategoryIds { get; set; }
    }
}
