using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard
{
    /// <summary>
    /// A failed VCS or VCS Lite document that the correction wizard shows: its identifier, the invoice it refers to, the
    /// error, how often it failed, its amount and kind, and the orders and positions it consists of.
    /// </summary>
    public interface IAmazonBuchungsdatenFailed
    {
        List<long> PositionIdentifier { get; }

        List<string> OrderIdList { get; }

        string Identifier { get; }

        string Bezug { get; }

        string Error { get; }

        int FehlgeschlagenAnzahl { get; }

        decimal Brutto { get; }

        string Currency { get; }

        int Documenttype { get; }

        VcsFehlercode VcsFehlercode { get; }

        VcsLiteFehlercode VcsLiteFehlercode { get; }
    }
}
