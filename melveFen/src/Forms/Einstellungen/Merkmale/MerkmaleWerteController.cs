using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using prireTec.classes.Models.MerkmalGruppen;
using prireTec.classes.Models.Merkmale.MerkmalEditor;

namespace melveFen.Forms.Einstellungen.Merkmale
{
    /// <summary>
    /// The management dialog for features (Merkmale) and their values (036 CYLATRO_MerkmalBearbeitung, and the
    /// article features' "Verwalten"): the features read and written through the record layer.
    /// </summary>
    public sealed class MerkmaleWerteController : IMerkmalWerteSelectorController
    {
        private readonly IMerkmalEditorRepository _repository;
        private readonly IMerkmalGruppenRepository _gruppenRepository;

        public MerkmaleWerteController(IMerkmalEditorRepository repository, IMerkmalGruppenRepository gruppenRepository)
        {
            _repository = repository;
            _gruppenRepository = gruppenRepository;
        }

        public IMerkmalWerteSelectorViewModel? ViewModel { get; set; }

        public IMerkmalWerteSelectorView? View { get; set; }

        public DialogResult ShowDialog()
        {
            using var frm = new MerkmaleWerteForm(_repository, _repository.GetMerkmale(), _gruppenRepository);
            View = frm.MerkmalWerteSelectorView;
            ViewModel = View.ViewModel;
            return frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run() => new MerkmaleWerteController(new MerkmalEditorRepository(), new MerkmalGruppenRepository()).ShowDialog();
    }
}
