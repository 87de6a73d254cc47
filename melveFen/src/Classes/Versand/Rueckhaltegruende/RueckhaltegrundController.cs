/*
 * Loads every hold reason sorted by name and shows them in a modal dialog, which is disposed once
 * it closes.
 */
using melveFen.Forms.Versand.Rueckhaltegrund;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Rueckhaltegruende
{
    /// <summary>
    /// Opens the hold reasons' settings (036 CYLATRO_RueckhaltegruendeBearbeiten) with the reasons of tRueckhaltegrund.
    /// </summary>
    public static class RueckhaltegrundController
    {
        public static void Run()
        {
            var lGruende = new prireTec.cylatroObjectList<cylatroRueckhaltegrund>();
            lGruende.fillListFromDB("SELECT * FROM tRueckhaltegrund ORDER BY cName");
            // Each loaded reason is flagged as filled from the database before the form gets the
            // list.
            lGruende.lObject.ForEach(g => g.FilledFromDB = true);
            using (var form = new RueckhaltegrundBearbeiten(lGruende.lObject))
            {
                // Blocks until the user closes the dialog.
                form.ShowDialog();
            }
        }
    }
}
