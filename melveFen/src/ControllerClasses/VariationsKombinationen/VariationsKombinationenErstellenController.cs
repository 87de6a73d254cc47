/*
 * Drives the dialog that creates variation combinations for one parent article. The constructor
 * hooks each view action, plus the form's Shown and OK events, to the view model. Each handler
 * runs its step through Ausfuehren, so a thrown error is shown and the wait cursor is reset. Data
 * is loaded only when the form is shown, and the view is bound after loading. The OK path closes
 * the dialog only after a successful save, and the bulk controller also uses CreateViewModel to
 * build one model per article.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using CYLATRO.Wawi.UserManagement.Contracts;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Forms.ArtikelVerwaltung.VariationsKombinationen;
using melveFen.Models.MVCModels.VariationsKombinationen;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Logging;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    /// <summary>
    /// The dialog that creates the variation combinations of a parent article: it loads the article's variations and
    /// children, creates the chosen or all missing combinations as previews, deletes marked ones and saves on OK.
    /// </summary>
    public class VariationsKombinationenErstellenController
    {
        private readonly IVariationsKombinationenErstellenForm _form;
        private readonly VariationsKombinationenErstellenViewModel _viewModel;

        internal VariationsKombinationenErstellenController(IVariationsKombinationenErstellenForm form, VariationsKombinationenErstellenViewModel viewModel)
        {
            _form = form;
            _viewModel = viewModel;
            IVariationsKombinationenErstellenView view = form.View;
            // Loading waits for Shown, so the form is already visible with its wait cursor while
            // LoadData runs, and the view's data source is set only after the model is filled.
            form.Shown += async (sender, e) => await Ausfuehren(async () =>
            {
                await _viewModel.LoadData();
                _form.ArtNr = _viewModel.Artikel.Artikelnummer;
                view.DataSource = _viewModel;
                view.VariationsKombinationenUebersicht = _viewModel.Uebersicht;
                // The automatic create-all starts only after binding, and it goes through the same
                // action a user would trigger, so the CreateAllVariations handler below runs it.
                if (view.FireCreateAllVariationsOnStartup)
                    view.CreateAllVariations.Fire();
            });
            view.CreateAllVariations.Run += async (sender, e) => await Ausfuehren(() => _viewModel.CreateAll());
            view.CreateVariationsCombinationen.Run += async (sender, e) => await Ausfuehren(async () =>
            {
                // Create returns how many combinations it added, so zero means every selected
                // combination already exists, which is reported as information.
                if (await _viewModel.Create(e.SelectedItems) == 0)
                    MessageBox.Show(Artikeldetails.VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorText_Variationskombination_bereits_vorhanden_,
                        Artikeldetails.VariationsKombinationenErstellenControllerBase_ViewModelOnOnExistingVarKombi_ErrorHeader_Variationskombination_bereits_vorhanden_, MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
            view.Vererben.Run += async (sender, e) => await Ausfuehren(() => _viewModel.Vererben(e.Element.ToList()));
            view.DeleteSelectedVariationsKombinationen.Run += async (sender, e) => await Ausfuehren(async () =>
            {
                // Any answer but Yes cancels, so nothing is deleted when the question is
                // dismissed.
                if (MessageBox.Show(Artikeldetails.VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_Alle_markierten_Variationskombinationen_werden_geloescht,
                        Artikeldetails.VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_ErrorHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // When Delete returns false, the dialog stays open and a warning is shown.
                if (!await _viewModel.Delete(e.SelectedItems.ToList()))
                    MessageBox.Show(Artikeldetails.VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_FehlerLaufendeEbayAngebote,
                        Artikeldetails.VariationsKombinationenErstellenControllerBase_DeleteSelectedVariationsKombinationenOnRun_ErrorHeader, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
            form.OnOkClick += async () => await Ausfuehren(async () =>
            {
                // The stock flag is read once and the same value is passed to the save, so the
                // question and the save agree; declining returns without saving and leaves the
                // dialog open.
                bool ausbuchen = _viewModel.BestandAusbuchenNoetig;
                if (ausbuchen && MessageBox.Show("Der Artikel hat Bestand. Als Vater von Variationskombinationen führt er keinen: sein Bestand wird ausgebucht.",
                        Artikeldetails.Dialog_ArtikelHatBestandUndVarkombis_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Only a successful save sets OK and closes the form; a failed save keeps the
                // dialog open and points to the article numbers that are already taken.
                if (await _viewModel.SaveToDatabase(ausbuchen))
                {
                    ((Form)_form).DialogResult = DialogResult.OK;
                    _form.Close();
                    return;
                }
                MessageBox.Show("Die rot markierten Artikelnummern sind schon vergeben.", Artikeldetails.VariationsKombinationenErstellenControllerBase_ViewModelOnOnError_Header,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
        }

        /// <summary>
        /// Opens the dialog for the article and returns when it is closed.
        /// </summary>
        public static void Run(int kArtikel)
        {
            using (var form = new VariationsKombinationenErstellenForm())
            {
                // The controller is not kept in a variable; the handlers it attached to the form
                // hold it for as long as the form exists.
                new VariationsKombinationenErstellenController(form, CreateViewModel(kArtikel));
                form.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
        }

        /// <summary>
        /// The model of the article's combinations, on the article's record and the program's delete service.
        /// </summary>
        internal static VariationsKombinationenErstellenViewModel CreateViewModel(int kArtikel)
        {
            // The resolver supplies the delete and user account services to the variations
            // repository, and the article is built from kArtikel.
            var resolver = new InstanceResolver();
            return new VariationsKombinationenErstellenViewModel(new Artikel(new jallaZa(kArtikel), new ArtikelRepositoryFactory(), new ArtikelLogWriter()),
                new ArtikelVariationenRepository(resolver.GetInstance<IArtikelDeleteService>(), resolver.GetInstance<IUserAccountService>()));
        }

        /// <summary>
        /// Runs a step with the wait cursor; an error is shown.
        /// </summary>
        private async Task Ausfuehren(Func<Task> schritt)
        {
            _form.View.UseWaitCursor = true;
            try
            {
                // Errors from the step are caught and shown here, so none leaves the async event
                // handlers that await this method.
                await schritt();
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
            }
            finally
            {
                _form.View.UseWaitCursor = false;
            }
        }
    }
}
