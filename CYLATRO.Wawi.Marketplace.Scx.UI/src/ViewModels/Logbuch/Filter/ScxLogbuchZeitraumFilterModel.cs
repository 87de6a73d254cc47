/*
 * Offers a fixed list of time ranges for filtering log sessions, each pairing a resource label
 * with an expression that keeps sessions whose StartTime falls within a window ending now. Items
 * are added shortest window first.
 */
using System.Linq.Expressions;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;

internal class ScxLogbuchZeitraumFilterModel : ComboboxFilterViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>
{
    public ScxLogbuchZeitraumFilterModel() : base(null, ScxResources.Logbuch_ListView_LogSitzung)
    {
        // DateTime.Now sits inside the expression, so the cutoff is computed each time the
        // predicate is evaluated, not when this list is built; with now at 12:00, a session
        // started at 12:00 the previous day passes the inclusive >= bound, one at 11:59 does not.
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
            ScxResources.Logbuch_Zeitraum_24h,
            item => item.StartTime >= DateTime.Now.AddHours(-24)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_2d,
            item => item.StartTime >= DateTime.Now.AddDays(-2)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_3d,
            item => item.StartTime >= DateTime.Now.AddDays(-3)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_7d,
            item => item.StartTime >= DateTime.Now.AddDays(-7)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_30d,
            item => item.StartTime >= DateTime.Now.AddDays(-30)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_60d,
            item => item.StartTime >= DateTime.Now.AddDays(-60)));
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_90d,
            item => item.StartTime >= DateTime.Now.AddDays(-90)));
        // The widest choice counts back exactly 365 days, not one calendar year.
        ItemCollection.Add(new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(ScxResources.Logbuch_Zeitraum_365d,
            item => item.StartTime >= DateTime.Now.AddDays(-365)));
    }
}
