/*
 * Extends a tab edit controller with saving: it receives the customer, exposes its model
 * extension, commits pending edits into a change set and validates those changes.
 */
using System.Threading.Tasks;
using CYLATRO.Mvvm.Validation;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Common;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer
{
    public interface ISaveableTabbableEditController : ITabbableEditController
    {
        Task SetKunde(KundeDto kundeDto);

        IKundeBearbeitenModelExtension Model { get; }

        IChangeSet Commit();

        ValidationResult ValidateChanges();
    }
}
