using prireTec.classes.Models.Merkmale.WerteEditor;
using prireTec.Collections;

namespace prireTec.classes.Models.Merkmale.MerkmalEditor
{
    /// <summary>
    /// Liest die Merkmale mit ihren Werten und legt neue an; die Liste schreibt ihre Änderungen selbst.
    /// </summary>
    public interface IMerkmalEditorRepository
    {
        /// <summary>Alle Merkmale in ihrer Reihenfolge; <see cref="ICanSaveToDatabase.SyncToDatabase"/> schreibt die Änderungen.</summary>
        SimpleDeltaBindingList<IMerkmalEditorModel> GetMerkmale();

        /// <summary>Ein neues, noch nicht gespeichertes Merkmal mit dem Namen in der Standardsprache.</summary>
        IMerkmalEditorModel NeuesMerkmal(string cName);

        /// <summary>Wahr, wenn ein Artikel das Merkmal hat (tArtikelMerkmal).</summary>
        bool WirdVerwendet(IMerkmalEditorModel merkmal);

        /// <summary>Wahr, wenn ein Artikel den Wert hat (tArtikelMerkmal).</summary>
        bool WirdVerwendet(IWerteEditorModel wert);
    }
}
