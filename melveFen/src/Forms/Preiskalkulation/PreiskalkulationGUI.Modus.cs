/*
 * Declares the two-valued enum PreiskalkModeAmazon, nested in the partial PreiskalkulationGUI
 * dialog class.
 */
namespace melveFen.Forms.Preiskalkulation
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Wawi.Contracts;
    using talteNor;
    using privaNix;
    using prireTec;
    using prireTec.classes.solsaTec;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

    public partial class PreiskalkulationGUI : cylatroDialog, ILocalizable
    {
        /// <summary>
        /// Without explicit values, AngebotLaufend is 0 and AngebotVorbereitet is 1, so a
        /// default-initialized field holds AngebotLaufend.
        /// </summary>
        public enum PreiskalkModeAmazon
        {
            AngebotLaufend,
            AngebotVorbereitet
        }
    }
}
