// Stand-in: the delivery engine's window of a context's delivery notes (the first commit's Forms/Versand/Lieferschein/LieferscheinGUI, out of the build with the engine); it opens nothing.
namespace melveFen.Classes.Versand.Auslieferung.Lieferschein;

/// <summary>
/// Opens the delivery engine's window of the context's delivery notes.
/// </summary>
public static class AuslieferungLieferscheineController
{
    public static void Run(AuslieferungLieferscheinContext context)
    {
        // Stand-in: the delivery engine's note window is the first commit's Forms/Versand/Lieferschein/LieferscheinGUI, out of the build with the delivery engine it runs on (issue 24), so no note opens until it comes in.
    }
}
