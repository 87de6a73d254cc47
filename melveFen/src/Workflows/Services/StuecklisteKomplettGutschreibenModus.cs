/*
 * Three modes, each with a Description attribute holding display text; RetoureEinstellungen is the
 * first member and so the default value 0.
 */
using System.ComponentModel;

namespace melveFen.Workflows.Services
{
    public enum StuecklisteKomplettGutschreibenModus
    {
        [Description("Retoure Einstellungen")]
        RetoureEinstellungen,

        [Description("Ja")]
        Ja,

        [Description("Nein")]
        Nein
    }
}
