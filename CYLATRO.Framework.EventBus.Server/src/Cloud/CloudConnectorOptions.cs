namespace CYLATRO.Framework.EventBus.Server.Cloud
{
    /// <summary>
    /// Configuration options for <see cref="CloudConnector"/>.
    /// </summary>
    public class CloudConnectorOptions
    {
        /// <summary>Gets or sets the MQTT broker endpoint.</summary>
        public string Endpoint
        {
            get; set;
        } = "localhost";

        /// <summary>Gets or sets the MQTT broker port.</summary>
        public int Port
        {
            get; set;
        } = 1883;

        /// <summary>Gets or sets the MQTT username.</summary>
        public string? Username
        {
            get; set;
        }

        /// <summary>Gets or sets the MQTT password.</summary>
        public string? Password
        {
            get; set;
        }

        /// <summary>Gets or sets the tenant identifier used in topic routing.</summary>
        public string TenantId
        {
            // Empty by default; supply a value from configuration, as it is used in topic routing.
            get; set;
        } = string.Empty;

        /// <summary>Gets or sets the number of outbound items to process per flush cycle.</summary>
        public int OutboundBatchSize
        {
            // Upper bound on items taken from the outbound queue in one flush cycle.
            get; set;
        } = 100;

        /// <summary>Gets or sets the maximum number of delivery attempts before routing to dead-letter.</summary>
        public int MaxRetryCount
        {
            // Counts total delivery attempts including the first; once reached, the item goes to
            // the dead-letter queue.
            get; set;
        } = 3;
    }
}
