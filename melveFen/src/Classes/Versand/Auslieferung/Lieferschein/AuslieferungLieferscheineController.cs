namespace melveFen.Classes.Versand.Auslieferung.Lieferschein;

/// <summary>
/// Opens the delivery engine's window of the context's delivery notes: the first commit's delivery note window, one note after the
/// other.
/// </summary>
public static class AuslieferungLieferscheineController
{
    public static void Run(AuslieferungLieferscheinContext context)
    {
        foreach (int kLieferschein in context.Lieferscheine)
        {
            using (var fenster = new melveFen.Forms.Versand.Lieferschein.LieferscheinGUI(kLieferschein))
            {
                fenster.ShowDialog(melveFen.Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
