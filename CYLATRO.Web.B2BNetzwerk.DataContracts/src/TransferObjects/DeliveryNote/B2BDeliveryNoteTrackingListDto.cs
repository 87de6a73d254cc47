namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.DeliveryNote
{
    /// <summary>
    /// TrackingList
    /// </summary>
    public class B2BDeliveryNoteTrackingListDto
    {
        /// <summary>
        /// Name of the Tracking List
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Codes of the shipment. Codes are space delimited.
        /// </summary>
        public string Codes { get; set; }
    }
}
