using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ErrorMessage
{
    /// <summary>
    /// Shows why invoices could not be made of orders.
    /// </summary>
    public interface ICreateRechnungErrorDialogService
    {
        void ShowErrors(IEnumerable<IRechnungCreateError> errors);
    }
}
