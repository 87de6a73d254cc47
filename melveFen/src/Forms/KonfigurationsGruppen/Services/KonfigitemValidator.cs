/*
 * Checks that the standard language has a name before a config item is saved, and shows an error
 * message box when it does not. When the name is taken from the article, the check is skipped. An
 * empty list passes.
 */
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.KonfigurationsGruppen.Resources;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemValidator(IMessageWindowService messageWindowService) : IKonfigitemValidator
{
    private readonly IMessageWindowService _messageWindowService = messageWindowService;

    public bool Validate(List<LangItem> langItems, int standardLanguageId, bool nameFromArtikel)
    {
        // A name taken from the article needs no entered text, so validation passes at once.
        if (nameFromArtikel)
        {
            return true;
        }

        foreach (var langItem in langItems)
        {
            // Only the standard language must have a name. A null, blank or whitespace
            // name fails.
            if (string.IsNullOrWhiteSpace(langItem.cName) && langItem.kSprache == standardLanguageId)
            {
                // Only the first failing entry shows a message, since the method returns right
                // after it; no caption is passed.
                _messageWindowService.ShowMessage(
                    KonfigurationsGruppenVerwaltungResources.EditKomponenteView_NameFehlt_MessageBox_Message,
                    null,
                    MessageBoxButton.Ok,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        return true;
    }
}
