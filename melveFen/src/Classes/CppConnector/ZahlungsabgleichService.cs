/*
 * Lets the core connector trigger ZahlungseingangAbrufService.RunSilent synchronously; the token
 * is ignored and a completed task is returned.
 */
using System.Threading;
using System.Threading.Tasks;
using melveFen.Forms.Zahlungsabgleich;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;

namespace melveFen.Classes.CppConnector;

public class ZahlungsabgleichService: IZahlungsablgleichService
{
    /// <inheritdoc />
    public Task OpenSilentAsync(CancellationToken cancellationToken = default)
    {
        ZahlungseingangAbrufService.RunSilent();
        return Task.CompletedTask;
    }
}
