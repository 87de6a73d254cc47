namespace CYLATRO.Wawi.FulfillmentNetworkModule
{
    public class TranslationKeys
    {
        /// <summary>
        /// Must match the resource name that Resources.jtliconDRADERIO looks up.
        /// </summary>
        public const string jtliconDRADERIO = "jtliconDRADERIO";
    }
}
