/*
 * XML-serializable log entry for XmlSerializer, written as a DbLogItem root element with no
 * namespace; it holds a timestamp, session and task ids, log level, task type, a run of integer
 * fields, and note, request and response strings.
 */
using System;
using System.Xml.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects
{
    /// <summary>
    /// IsNullable = true makes XmlSerializer write a null instance as an element marked xsi:nil
    /// instead of omitting it.
    /// </summary>
    [XmlRoot("DbLogItem", Namespace = "", IsNullable = true)]
    public class cylatroFulfillmentLogForXml
    {
        /// <summary>
        /// XmlElement with no name keeps each property name, prefix included, as the element name.
        /// </summary>
        [XmlElement]
        public int kLieferschein { get; set; }
        [XmlElement]
        public int kFulfillmentLog { get; set; }
        [XmlElement]
        public DateTime dTimestamp { get; set; }
        [XmlElement]
        public string cSessionId { get; set; }
        [XmlElement]
        public int nLogLevel { get; set; }
        [XmlElement]
        public int nTaskType { get; set; }
        [XmlElement]
        public int nNachrichtVon { get; set; }
        [XmlElement]
        public int kLieferant { get; set; }
        [XmlElement]
        public int kArtikelHistory { get; set; }
        [XmlElement]
        public int kWarenlager { get; set; }
        [XmlElement]
        public int kBestellung { get; set; }        
        [XmlElement]
        public int kLieferantenBestellung { get; set; }
        [XmlElement]
        public int kFulfillmentAuftrag { get; set; }
        [XmlElement]
        public int kArtikel { get; set; }    
        [XmlElement]
        public string cTaskId { get; set; }
        [XmlElement]
        public string cNotiz { get; set; }
        [XmlElement]
        public string cRequest { get; set; }
        [XmlElement]
        public string cResponse { get; set; }
    }

}
