using System.Data;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Amazon.Contracts.FbaInventory.UI;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.plattformen.calls.amazon;
using melveFen.Forms.Umlagerung.Resources;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Amazon.FbaInventory.UI
{
    /// <summary>
    /// The transfer editor's "FBA Inventardaten direkt anfordern": asks Amazon for the FBA stock of the account
    /// (<see cref="UserId"/>) in each region that one of its FBA warehouses is mapped to
    /// (<see cref="CallAmazonHolListingsFbaByRegion"/>), notes the time of the account's FBA inventory data
    /// (pf_user.dInventardatenFBA) and books the FBA warehouses' stock from it (Amazon.spFBABestandAbgleichen).
    /// </summary>
    public class RequestInventoryDialogController : DialogController<RequestInventoryContentController>, IRequestInventoryDialogController
    {
        public RequestInventoryDialogController()
            : base(new RequestInventoryContentController())
        {
            HeaderInformation.Title = UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom4Button_Text_FBA_Inventardaten_direkt_anfordern;
            DialogCommands.Add(new DialogCommandViewModel("Anfordern", new DelegateCommand(Anfordern, () => DialogContentController.Regionen.Count > 0), isDefault: true));
            DialogCommands.Add(new DialogCommandViewModel("Abbrechen", true));
        }

        public int UserId { get; set; }

        public WindowSettings DefaultWindowSettings { get; } = new WindowSettings { CanResize = false };

        protected override void OnInitialize()
        {
            var konto = new miroDex();
            konto.fillFromDB(UserId);
            DialogContentController.Konto = konto.cName;
            DialogContentController.Regionen.Clear();
            DataTable regionen = DB.getDataRows(@"SELECT DISTINCT WarenlagerMarktplatzMapping.cRegion
FROM Amazon.WarenlagerMarktplatzMapping
JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = WarenlagerMarktplatzMapping.kWarenlager
WHERE tWarenLager.kUser = @kUser
ORDER BY WarenlagerMarktplatzMapping.cRegion", new pelriTix("@kUser", UserId));
            DialogContentController.Regionen.AddRange(regionen.Rows.Cast<DataRow>().Select(zeile => zeile["cRegion"].ToString()));
        }

        /// <summary>
        /// Fetches each region's stock; once all have come, the account's inventory time is set and the FBA warehouses'
        /// stock booked. A region that fails stops the request and says why.
        /// </summary>
        private void Anfordern()
        {
            var konto = new miroDex();
            konto.fillFromDB(UserId);
            int anzahl = 0;
            foreach (string region in DialogContentController.Regionen)
            {
                var call = new CallAmazonHolListingsFbaByRegion(konto, region) { ShowMessageBox = false };
                if (!call.Execute())
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(call.Error, HeaderInformation.Title, icon: MessageBoxIcon.Error);
                    return;
                }

                anzahl += call.AnzahlAngebote;
            }

            DB.executeCommandSQL("UPDATE dbo.pf_user SET dInventardatenFBA = GETDATE() WHERE kUser = @kUser", new pelriTix("@kUser", UserId));
            StoredProcedures.Amazon_spFBABestandAbgleichen();
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                $"FBA-Bestand von {anzahl} Angeboten aus {DialogContentController.Regionen.Count} Regionen eingelesen.", HeaderInformation.Title);
        }
    }
}
