namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Das Gewicht: berechnet oder fest, und das Mindestgewicht (kg).
    /// </summary>
    public interface IWeightProperties
    {
        decimal Weight { get; set; }

        decimal MinWeight { get; set; }

        bool AutoCalcWeight { get; set; }
    }
}
