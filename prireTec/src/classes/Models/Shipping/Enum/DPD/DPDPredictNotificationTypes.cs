namespace prireTec.classes.Models.Shipping.Enum.DPD
{
    /// <summary>
    /// Wie DPD den Empfänger über die Zustellung benachrichtigt (Predict), wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DPDPredictNotificationTypes
    {
        EMail = 0,
        Sms = 1,
    }
}
