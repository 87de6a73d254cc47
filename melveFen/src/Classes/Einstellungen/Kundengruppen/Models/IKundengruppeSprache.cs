/*
 * Language-specific name of a customer group, keyed by group and language number; Sprache is
 * read-only.
 */
namespace melveFen.Classes.Einstellungen.Kundengruppen.Models;

internal interface IKundengruppeSprache
{
    string Bezeichnung { get; set; }

    int InterneKundengruppennummer { get; set; }

    int InterneSprachennummer { get; set; }

    string Sprache { get; }
}
