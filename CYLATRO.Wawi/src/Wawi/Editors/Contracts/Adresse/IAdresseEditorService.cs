using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Editors.Contracts.Adresse
{
    /// <summary>
    /// Opens the address editor.
    /// </summary>
    public interface IAdresseEditorService
    {
        /// <summary>Lets the user edit the address of the customer's document; the result holds the old and the new address.</summary>
        AdresseEditorResult Edit(KundeKey kundeKey, AdresseEditModel model, AdresseEditorOptions options);
    }
}
