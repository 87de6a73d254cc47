using System.Windows.Forms;
using melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen
{
    /// <summary>
    /// The management dialog for feature groups (036 CYLATRO_MerkmalGruppenBearbeitung): the groups and their features,
    /// read and written through the record layer.
    /// </summary>
    public sealed class MerkmalGruppenController : IMerkmalGruppenSelectorController
    {
        private readonly IMerkmalGruppenRepository _repository;

        public MerkmalGruppenController(IMerkmalGruppenRepository repository)
        {
            _repository = repository;
        }

        public IGruppenSelectorView? GruppenSelectorView { get; set; }

        public DialogResult ShowDialog()
        {
            using var frm = new MerkmalGruppenForm(new GruppenSelectorViewModel(_repository));
            GruppenSelectorView = frm.GruppenSelectorView;
            return frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run() => new MerkmalGruppenController(new MerkmalGruppenRepository()).ShowDialog();
    }
}
