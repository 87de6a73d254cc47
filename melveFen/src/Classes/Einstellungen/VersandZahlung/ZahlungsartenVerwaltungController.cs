using melveFen.Forms.Einstellungen.VersandZahlung;

namespace melveFen.Classes.Einstellungen.VersandZahlung
{
    /// <summary>
    /// Opens the management of the payment methods (036's CYLATRO_ZahlungsartenVerwalten).
    /// </summary>
    public static class ZahlungsartenVerwaltungController
    {
        public static void Run()
        {
            using (var oForm = new ZahlungsartenVerwaltung())
            {
                oForm.ShowDialog();
            }
        }
    }
}
