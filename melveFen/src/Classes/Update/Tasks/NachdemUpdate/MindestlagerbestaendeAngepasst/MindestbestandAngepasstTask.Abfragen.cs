namespace melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst;

/// <summary>
/// The query of the articles whose minimum stock the task exports and moves to a warehouse (in no file: written from the
/// rows it reads, <see cref="ArtikelMindestbestandEntity"/>).
/// </summary>
public partial class MindestbestandAngepasstTask
{
    /// <summary>
    /// The articles with a minimum stock, with their number; the column is spelled nMidestbestand, as the row reads it.
    /// </summary>
    private static string GetArtikelsWithMindestbest()
    {
        return "SELECT kArtikel, cArtNr, nMidestbestand FROM dbo.tArtikel WHERE nMidestbestand > 0";
    }
}
