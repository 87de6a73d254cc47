// Stand-in (the window): the details dialog of an invoice; the first commit does not hold this screen. Each opening shows a plain
// window titled with the dialog's name, the call and the document's key; a new invoice is made by the sales core first.
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ErrorMessage;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Rechnungsdetails
{
    public class RechnungsdetailsDialogService : IRechnungsdetailsDialogService
    {
        // Stand-in: a plain window.
        public void EditRechnung(RechnungKey rechnungKey) => Fenster(nameof(EditRechnung), rechnungKey.kRechnung);

        /// <summary>
        /// The order's invoice, made and saved by the sales core's invoices (<see cref="IRechnungService" />, as the invoice creation
        /// uses them), is opened; where the order cannot be invoiced, the reasons are shown and nothing opens.
        /// </summary>
        public void CreateAndEditRechnung(VerkaufAuftragKey auftragKey, bool nurGelieferteMenge)
        {
            var rechnungService = this.GetDependencyResolver().GetInstance<IRechnungService>();
            RechnungCreateResult createResult = rechnungService.CreateRechnung(new CreateRechnungParameter(auftragKey, nurGelieferteMenge));
            RechnungSaveResult saveResult = createResult.HasError ? null : rechnungService.Save(createResult.RechnungModel);
            if (saveResult == null || saveResult.HasError)
            {
                this.GetDependencyResolver().GetInstance<ICreateRechnungErrorDialogService>().ShowErrors(saveResult?.Errors ?? createResult.Errors);
                return;
            }

            EditRechnung(saveResult.RechnungKey);
        }

        private static void Fenster(string cAufruf, int kSchluessel)
        {
            using (var fenster = new Form { Text = "Rechnungsdetails: " + cAufruf + " " + kSchluessel, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog();
            }
        }
    }
}
