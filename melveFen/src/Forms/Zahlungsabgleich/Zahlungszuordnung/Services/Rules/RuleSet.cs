using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// A fixed set of rules; each adds its score independently of the others, so their order does not change the result.
/// </summary>
internal abstract class RuleSet : IRuleSet
{
    private readonly IRule[] _rules;

    /// <summary>Takes the rules that score a transaction against an item.</summary>
    protected RuleSet(IEnumerable<IRule> rules)
    {
        _rules = rules.ToArray();
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        foreach (var rule in _rules)
        {
            rule.ApplyToScoring(umsatz, scoring);
        }
    }
}
