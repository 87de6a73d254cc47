using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The sales orders of the sales core.
    /// </summary>
    public interface IVerkaufAuftragService
    {
        /// <summary>
        /// The companies whose orders delivered to other EU member states last calendar year add up to more than the
        /// EU delivery threshold (10,000 EUR net), each with the EU countries it delivered to.
        /// </summary>
        IList<EuLieferschwelleFirma> GetEuLieferschwellenZuPruefendeFirmen();
    }
}
