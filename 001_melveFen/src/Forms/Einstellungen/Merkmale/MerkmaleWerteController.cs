using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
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

        public MerkmaleWerteController(IMerkmalEditorRepository repository)
        {
            _repository = repository;
        }

        public IMerkmalWerteSelectorViewModel? ViewModel { get; set; }

        public IMerkmalWerteSelectorView? View { get; set; }

        public DialogResult ShowDialog()
        {
            using var frm = new MerkmaleWerteForm(_repository, _repository.GetMerkmale());
            View = frm.MerkmalWerteSelectorView;
            ViewModel = View.ViewModel;
            return frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run() => new MerkmaleWerteController(new MerkmalEditorRepository()).ShowDialog();
    }
}
