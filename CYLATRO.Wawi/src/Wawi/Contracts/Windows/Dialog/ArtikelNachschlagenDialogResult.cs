using System.Collections.Generic;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// What the article lookup gives back: whether it was confirmed, and the articles chosen.
    /// </summary>
    public class ArtikelNachschlagenDialogResult
    {
        public ArtikelNachschlagenDialogResult(bool dialogConfirmed, IReadOnlyList<ISelectedArtikel> selectedArtikel)
        {
            DialogConfirmed = dialogConfirmed;
            SelectedArtikel = selectedArtikel;
        }

        public bool DialogConfirmed { get; }

        public IReadOnlyList<ISelectedArtikel> SelectedArtikel { get; }
    }
}
