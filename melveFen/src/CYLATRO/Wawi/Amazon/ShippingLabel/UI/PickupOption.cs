using CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model;

namespace CYLATRO.Wawi.Amazon.ShippingLabel.UI
{
    /// <summary>
    /// One choice of the pick-up drop-down: its text and the option it stands for.
    /// </summary>
    public class PickupOption
    {
        public string DisplayName { get; set; }

        public CarrierWillPickUpOptions CarrierWillPickUpOption { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
