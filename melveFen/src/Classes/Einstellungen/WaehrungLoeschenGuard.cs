/*
 * Checks the currencies selected for deletion and runs the given deletion callback only if all
 * checks pass; otherwise it shows one error message box and returns without deleting. The
 * standard-currency check runs first, so the supplier lookup only happens when no standard
 * currency is selected.
 */
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using System.Globalization;

namespace melveFen.Classes.Einstellungen;

internal sealed class WaehrungLoeschenGuard(IMessageWindowService messageWindowService)
{
    public void HandleWaehrungLoeschen(cylatroActionRunEventArgs<cylatroWaehrung> args, Action onValidDeletion)
    {
        // If any selected currency is the standard one, the whole selection is refused.
        if (args.SelectedItems.Any(waehrung => waehrung.IstStandard))
        {
            ShowError(WaehrungsverwaltungResources.WaehrungsVerwaltung_WaehrungLoeschen_Error_Standardwaehrung_Messagebox_Text);
            return;
        }

        // The supplier lookup is passed as a delegate, so the name filter works with any
        // predicate.
        var namenDerBeiLieferantenHinterlegtenWaehrungen = GetNamenDerBeiLieferantenHinterlegtenWaehrungen(
            args.SelectedItems,
            IstWaehrungBeiLieferantHinterlegt);
        if (namenDerBeiLieferantenHinterlegtenWaehrungen.Count > 0)
        {
            ShowError(string.Format(CultureInfo.CurrentCulture, WaehrungsverwaltungResources.WaehrungsVerwaltung_WaehrungLoeschen_Error_WaehrungBeiLieferantHinterlegt_Messagebox_Text, string.Join(", ", namenDerBeiLieferantenHinterlegtenWaehrungen)));
            return;
        }

        onValidDeletion();
    }

    private void ShowError(string message)
    {
        messageWindowService.ShowMessage(
            message,
            null,
            MessageBoxButton.OK,
            MessageBoxIcon.Error,
            false);
    }

    private static bool IstWaehrungBeiLieferantHinterlegt(string waehrungIso)
    {
        // True when at least one supplier is found for the ISO code.
        return cylatroLieferantList.FindByWaehrungISO(waehrungIso).Count > 0;
    }

    internal static IReadOnlyList<string> GetNamenDerBeiLieferantenHinterlegtenWaehrungen(IEnumerable<cylatroWaehrung> waehrungen, Func<string, bool> istWaehrungBeiLieferantHinterlegt)
    {
        // Currencies with a null or blank cEAMapping are skipped without calling the predicate;
        // names keep input order, so two matches give "A, B" in the message.
        return waehrungen
            .Where(waehrung => !string.IsNullOrWhiteSpace(waehrung.cEAMapping) && istWaehrungBeiLieferantHinterlegt(waehrung.cEAMapping))
            .Select(waehrung => waehrung.cName)
            .ToList();
    }
}
