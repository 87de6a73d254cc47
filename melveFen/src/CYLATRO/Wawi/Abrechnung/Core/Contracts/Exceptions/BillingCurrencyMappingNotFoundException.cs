using System;

namespace CYLATRO.Wawi.Abrechnung.Core.Contracts.Exceptions
{
    /// <summary>
    /// A billing is to be charged to a customer in a shipping country for which no currency is set.
    /// </summary>
    public class BillingCurrencyMappingNotFoundException : Exception
    {
        public BillingCurrencyMappingNotFoundException(string versandLandIso)
            : base(versandLandIso)
        {
            VersandLandIso = versandLandIso;
        }

        public string VersandLandIso { get; }
    }
}
