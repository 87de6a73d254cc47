namespace CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model
{
    /// <summary>
    /// How a package is to be shipped when Amazon's shipping services are asked for it.
    /// </summary>
    public class ShippingServiceOptions
    {
        public bool CarrierWillPickUp { get; set; }

        public CarrierWillPickUpOptions CarrierWillPickUpOption { get; set; }

        public DeliveryExperienceOptions DeliveryExperience { get; set; }
    }
}
