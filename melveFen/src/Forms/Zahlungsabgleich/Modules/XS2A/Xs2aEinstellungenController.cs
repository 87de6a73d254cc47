/*
 * Shows the XS2A account settings dialog for one view model and reports whether the user closed it
 * with OK. Run either wraps an account and its settings in a new view model or takes a ready view
 * model, and the controller hands that same instance to the form as its data source. The form's
 * test-login action builds an Xs2aClient from the view model's account, settings and typed
 * password. Edits made in the dialog go straight into the account object that the view model
 * wraps.
 */
using System.Runtime.CompilerServices;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.ViewModels;
using CYLATRO.Wawi.Login.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A
{
    /// <summary>
    /// A controller for the <see cref="Xs2aAccountForm"/>s ViewModel.
    /// </summary>
    internal class Xs2aEinstellungenController : DialogControllerAsync<Xs2aEinstellungenController,
        Xs2aAccountForm, Xs2aViewModel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Run(Xs2aBankkontakt account, ZahlungsabgleichKontoEinstellungen kontoEinstellungen)
        {
            var viewModel = new Xs2aViewModel(account, kontoEinstellungen);
            return Run(viewModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Run(Xs2aViewModel dataSource)
        {
            var controller = new Xs2aEinstellungenController { DataSource = dataSource };
            // Any result other than OK, including Cancel, returns false.
            return controller.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Xs2aViewModel CreateDatasource()
        {
            // Returns the view model set in Run instead of making a new one, so the dialog binds
            // to the caller's instance.
            return DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Xs2aAccountForm CreateForm()
        {
            var form = new Xs2aAccountForm();
            form.ActionTestLogin.Run += OnTestLoginRun;
            return form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTestLoginRun(object sender, System.EventArgs e)
        {
            // The password comes from the view model, because the account itself holds none.
            var client = new Xs2aClient(DataSource.Account, DataSource.KontoEinstellungen, DataSource.Password);
            client.TestLogin(Form);
        }
    }
}
