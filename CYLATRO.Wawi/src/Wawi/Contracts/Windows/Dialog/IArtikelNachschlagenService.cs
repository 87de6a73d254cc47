namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// The article lookup: a dialog in which the user searches for articles and chooses them.
    /// </summary>
    public interface IArtikelNachschlagenService
    {
        /// <summary>The lookup of the marketplace window, which assigns the chosen article to an offer.</summary>
        ArtikelNachschlagenDialogResult ShowDialogForMarktplatzverwaltung(ArtikelNachschlagenOptions options);

        /// <summary>The lookup of the transfer editor, which adds the chosen articles with their quantities as positions.</summary>
        ArtikelNachschlagenDialogResult ShowDialogForUmlagerung(ArtikelNachschlagenOptions options);
    }
}
