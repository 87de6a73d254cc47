/*
 * Exposes the marketing control's four actions to other code. Oeffnen and Bearbeiten are typed as
 * the IElementAction interface, Anschauen as ElementAction, and global settings as a SimpleAction
 * that needs no selection.
 */
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using talteNor.Actions;
using System.Collections.Generic;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayMarketingAngeboteControl
    {
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotAnschauen => _actionAngebotAnschauen;
        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotOeffnen => _actionAngebotOeffnen;
        internal SimpleAction ActionGlobaleEinstellungen => _actionGlobaleEinstellungen;
        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotBearbeiten => _actionAngebotBearbeiten;
    }
}
