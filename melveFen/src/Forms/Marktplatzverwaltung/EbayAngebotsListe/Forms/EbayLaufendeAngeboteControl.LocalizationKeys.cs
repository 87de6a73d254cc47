/*
 * Extends the base localization by creating the footer buttons, so the constructor builds them
 * while localizing the control.
 */
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayLaufendeAngeboteControl
    {
        public override void InitializeLocalizations()
        {
            base.InitializeLocalizations();
            InitializeButtons();
        }
    }
}
