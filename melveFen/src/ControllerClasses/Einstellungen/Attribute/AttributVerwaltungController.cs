using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Attribute;
using melveFen.Forms.Einstellungen.Attribute.Selector;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Attribute;

namespace melveFen.ControllerClasses.Einstellungen.Attribute
{
    /// <summary>
    /// The attribute management dialog (036 CYLATRO_AttributVerwaltung): the attributes of each area, read and written
    /// through the record layer.
    /// </summary>
    public sealed class AttributVerwaltungController : IAttributVerwaltungController
    {
        public AttributVerwaltungController()
        {
            Model = new AttributVerwaltungViewModel(new AttributTreeViewModel(bereich => AttributList.Load(bereich)),
                new AttributEditorViewModel(AusgabeWegRepository.Instance));
        }

        public IAttributVerwaltungViewModel Model { get; }

        public DialogResult ShowDialog()
        {
            using var frm = new AttributVerwaltungView(Model);
            return frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run() => new AttributVerwaltungController().ShowDialog();
    }
}
