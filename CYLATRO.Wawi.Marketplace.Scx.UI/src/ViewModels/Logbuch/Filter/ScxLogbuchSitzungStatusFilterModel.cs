/*
 * Offers a fixed list of five session states as combo box items. Each item pairs a German label
 * with a predicate on the stored Status code of ScxLogbuchSitzungEntity, and all of them follow
 * the all-statuses label given to the base.
 */
using System.Linq.Expressions;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;

internal class ScxLogbuchSitzungStatusFilterModel : ComboboxFilterViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>
{
    public ScxLogbuchSitzungStatusFilterModel()
        : base(null, ScxResources.Logbuch_AllStatus)
    {
        // Each item tests for exact codes, so a session with any other code matches none of the
        // five items.
        ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
                    "Erfolgreich",
                    item => item.Status == 16)
            );
        ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
                    "Erfolgreich mit Warnung",
                    item => item.Status == 64)
            );
        ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
                    "Fehlerhaft",
                    item => item.Status == 129)
            );
        // Running sessions include those with no Status stored yet, so this is the only item that
        // matches a null code.
        ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
                    "Laufend",
                    item => item.Status == null || item.Status == 255)
            );
        ItemCollection.Add(
                new ComboBoxItemViewModel<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(
                    "Abgebrochen durch Benutzer",
                    item => item.Status == 254)
            );
    }
}
