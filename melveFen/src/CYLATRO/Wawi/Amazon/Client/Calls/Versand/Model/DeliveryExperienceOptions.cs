namespace CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model
{
    /// <summary>
    /// What the delivery of a package confirms, as Amazon's shipping services are asked for it.
    /// </summary>
    public enum DeliveryExperienceOptions
    {
        NoTrackingNoConfirmation
    }
}
