using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace melveFen.Classes.Marktplatzverwaltung
{
    /// <summary>
    /// The tax calculation by the rules of a company's country: the tax rate of a tax class comes from the company's tax
    /// determination (<see cref="ISteuerermittlung.GetSteuersatzOnly"/>).
    /// </summary>
    public class TaxCalculationService : ITaxCalculationService
    {
        private readonly ISteuerermittlungService _steuerermittlungService;

        public TaxCalculationService(ISteuerermittlungService steuerermittlungService)
        {
            _steuerermittlungService = steuerermittlungService;
        }

        public decimal GetNetAmount(FirmaKey firma, SteuerklasseKey steuerklasse, decimal grossAmount)
        {
            decimal steuersatz = _steuerermittlungService.CreateSteuerermittlungForCompany(firma).GetSteuersatzOnly(steuerklasse) ?? 0;
            return Math.Round(grossAmount / (1 + steuersatz / 100), 4);
        }
    }
}
