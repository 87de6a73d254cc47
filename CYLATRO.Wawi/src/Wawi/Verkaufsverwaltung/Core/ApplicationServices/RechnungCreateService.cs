using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// Creates the invoices and invoice corrections of the sales core. The callers in the build (the FBA returns'
    /// invoice correction) hand it on to the returns' repository and call none of its members yet; the sync facade's
    /// <c>CreateInvoice</c> has an order's invoice created.
    /// </summary>
    public class RechnungCreateService : IRechnungCreateService
    {
        /// <summary>
        /// The order's invoice of all its quantity, made and saved by the sales core's invoices (<see cref="IRechnungService" />); where
        /// the order cannot be invoiced (it is missing or has its invoice), the reasons are thrown.
        /// </summary>
        public void CreateRechnung(VerkaufAuftragKey auftragKey)
        {
            var rechnungService = this.GetDependencyResolver().GetInstance<IRechnungService>();
            RechnungCreateResult createResult = rechnungService.CreateRechnung(new CreateRechnungParameter(auftragKey, false));
            var errors = createResult.HasError ? createResult.Errors : rechnungService.Save(createResult.RechnungModel).Errors;
            if (errors.Count > 0)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, errors.Select(error => error.Message)));
            }
        }
    }
}
