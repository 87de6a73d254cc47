using melveFen.Forms.Verkaufsverwaltung.Resources;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms;

/// <summary>
/// The filter bar's texts, which no part of the first commit sets: the search boxes' cue texts from the resource keys
/// <c>FilterControl_InitializeLocalizations_*</c> (the bar has no customer search).
/// </summary>
public partial class FilterControl
{
    private void InitializeLocalizations()
    {
        stbVorgang.CueText = VerkaufsverwaltungResources.FilterControl_InitializeLocalizations_Vorgang;
        stbPosition.CueText = VerkaufsverwaltungResources.FilterControl_InitializeLocalizations_Position;
    }
}
