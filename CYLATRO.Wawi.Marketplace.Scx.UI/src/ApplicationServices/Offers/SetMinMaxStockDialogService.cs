using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Offers;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Offers;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Offers;

/// <summary>
/// Provides the functionality to manage and execute dialog operations for setting maximum and minimum
/// stock levels for offers in the Marketplace application.
/// </summary>
internal class SetMinMaxStockDialogService(IWindowService service) : IScxSetMinMaxStockDialogService
{
    /// <summary>
    /// Displays the dialog for setting the maximum stock quantity for a collection of offers
    /// and awaits user interaction to confirm or cancel the operation.
    /// </summary>
    /// <param name="offerMinMaxQuantityDtos">The collection of offers for which the maximum stock quantity is to be set.</param>
    /// <param name="cancellationToken">A token to observe cancellation requests for the operation.</param>
    /// <returns>Returns true if the dialog is closed with a confirmation result, otherwise false.</returns>
    public async Task<bool> ShowSetMaxStockAsync(
        IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos,
        CancellationToken cancellationToken)
    {
        // The max variant opens a modal dialog owned by the active window, initialised with
        // InitMax for the given offers. It returns the dialog result's SetStock flag, and awaiting
        // Task.FromResult adds nothing to that value.
        return await Task.FromResult((await service.Builder<SetMinMaxStockViewModel>()
                .InitFunc(item => item.InitMax(offerMinMaxQuantityDtos)).WithActiveWindowAsOwner()
                .ShowAsync(ShowMode.Modal, cancellationToken).ConfigureAwait(true)).Result.SetStock).ConfigureAwait(true);
    }

    /// <summary>
    /// Displays the dialog for setting the minimum stock quantity for a specific set of offers
    /// and awaits user input to confirm or cancel the operation.
    /// </summary>
    /// <param name="offerMinMaxQuantityDtos">The collection of offers for which the minimum stock quantity is to be set.</param>
    /// <param name="cancellationToken">A token to observe cancellation requests for the operation.</param>
    /// <returns>Returns a boolean indicating whether the operation was successfully executed.</returns>
    public async Task<bool> ShowSetMinStockAsync(
        IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos,
        CancellationToken cancellationToken)
    {
        // The min variant is the same as the max one except that it initialises with InitMin.
        // ConfigureAwait(true) keeps the continuation on the calling context, which is normally
        // the UI thread.
        return await Task.FromResult((await service.Builder<SetMinMaxStockViewModel>()
                .InitFunc(item => item.InitMin(offerMinMaxQuantityDtos)).WithActiveWindowAsOwner()
                .ShowAsync(ShowMode.Modal, cancellationToken).ConfigureAwait(true)).Result.SetStock).ConfigureAwait(true);
    }
}
