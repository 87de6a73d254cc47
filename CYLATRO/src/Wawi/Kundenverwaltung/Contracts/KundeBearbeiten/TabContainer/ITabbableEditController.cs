/*
 * Content controller for a customer edit tab that can reload its data asynchronously and recompute
 * its own visibility on request.
 */
using System.Threading.Tasks;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Common;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer
{
    public interface ITabbableEditController : IContentController
    {
        Task RefreshData();

        void UpdateVisibility();
    }
}
