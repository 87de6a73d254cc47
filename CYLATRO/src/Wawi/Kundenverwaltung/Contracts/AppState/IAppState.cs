/*
 * Exposes which customer the widget currently shows, as read-only state.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;

public interface IAppState
{
    KundeKey WidgetKunde { get; }
}
