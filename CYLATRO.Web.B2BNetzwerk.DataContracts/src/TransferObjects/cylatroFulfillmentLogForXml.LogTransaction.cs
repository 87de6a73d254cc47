using System.Xml.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects
{
    /// <summary>
    /// The root element is fixed to cylatroFulfillmentLog with no namespace. Renaming the class
    /// leaves the XML unchanged, but the file format changes if this attribute changes.
    /// </summary>
    [XmlRoot(ElementName = "cylatroFulfillmentLog", Namespace = "")]
    public class cylatroFulfillmentLogForXml
    {
        /// <summary>
        /// Serialized as a child element named after the property.
        /// </summary>
        public LogTransaction LogTransaction { get; set; }
    }
}
