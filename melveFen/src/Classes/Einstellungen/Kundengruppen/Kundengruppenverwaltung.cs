using melveFen.Classes.Einstellungen.Kundengruppen.Models;

namespace melveFen.Classes.Einstellungen.Kundengruppen
{
    /// <summary>
    /// The customer group management (036 CYLATRO_Kundengruppenverwaltung): the groups read and written through the
    /// record layer.
    /// </summary>
    public static class Kundengruppenverwaltung
    {
        public static void Run()
        {
            using (var form = new KundengruppenverwaltungForm(Kundengruppe.AlleLaden()))
            {
                form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
