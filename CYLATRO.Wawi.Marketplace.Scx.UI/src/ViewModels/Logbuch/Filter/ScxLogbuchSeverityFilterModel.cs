/*
 * Builds a severity combo box whose items each turn one LogeintragSchweregrad member into a query
 * predicate on ScxLogbuchEntity, listed after the all-severities label given to the base.
 */
using System.Linq.Expressions;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;

internal class ScxLogbuchSeverityFilterModel : ComboboxFilterViewModel<Expression<Func<ScxLogbuchEntity, bool>>>
{
    public ScxLogbuchSeverityFilterModel()
        : base(null, ScxResources.Logbuch_AllSeverities)
    {
        // This is a threshold, not an exact match: an entry passes when its stored Severity is at
        // least the chosen member's integer value.
        Array.ForEach(Enum.GetValues<LogeintragSchweregrad>(), severity =>
        {
            ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchEntity, bool>>>(
                    severity.ToString(),
                    item => item.Severity >= (int)severity)
            );
        });
    }
}
