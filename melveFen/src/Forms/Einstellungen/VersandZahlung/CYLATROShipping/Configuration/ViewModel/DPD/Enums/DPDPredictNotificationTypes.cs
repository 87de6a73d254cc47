/*
 * Lists the DPD Predict notification channels with localized labels. EMail is 0 and is the
 * default.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DPDPredictNotificationTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDPredictNotificationTypes_EMail_Text))]
    EMail = 0,
    /// <summary>
    /// The member is spelled Sms, but its resource key ends in SMS_Text. nameof ties only to the
    /// key, so the two names can differ.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDPredictNotificationTypes_SMS_Text))]
    Sms = 1,
}
