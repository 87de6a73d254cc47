namespace CYLATRO.Domain.Contracts.Services.PreisCalculator
{
    /// <summary>
    /// Dieser Service stellt generelle Preis-Spezifische Rechenfunktionen zur Verfügung.
    /// </summary>
    public interface IPreisService : IDomainService
    {
        /// <summary>
        /// Do calculate the brutto price
        /// </summary>
        /// <param name="nettopreis"></param>
        /// <param name="steuersatz"></param>
        decimal CalculateBruttopreis(decimal nettopreis, decimal steuersatz);

        /// <summary>
        /// Do calculate the netto price
        /// </summary>
        /// <param name="bruttopreis"></param>
        /// <param name="steuersatz"></param>
        decimal CalculateNettopreis(decimal bruttopreis, decimal steuersatz);

        /// <summary>
        /// Do calculate the discounted price
        /// </summary>
        /// <param name="preis"></param>
        /// <param name="rabatt"></param>
        /// <returns></returns>
        decimal Rabattiere(decimal preis, decimal rabatt);

        /// <summary>
        /// Calcualate do round the given Price so it fits the Swiss Rounding rules.
        /// </summary>
        /// <param name="preis"></param>
        /// <returns></returns>
        decimal Rappenrunden(decimal preis);
    }
}
