/*
 * Declares, for this controller, delegates that take each eBay view model to its Business object,
 * an initially empty map from offer context-menu options to event handlers, and a constructor with
 * an empty body.
 */
#nullable enable
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using System;
using System.Collections.Generic;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Kept as Func fields so they can be passed wherever a selector from view model to
        /// business object is needed; invoking one with a null view model throws when the lambda
        /// reads Business.
        /// </summary>
        private readonly Func<EbayAngebotViewmodelBase, EbayAngebotBase> GetEbayAngebotBusiness =
            ebayAngebotViewmodelBase => ebayAngebotViewmodelBase.Business;

        private readonly Func<EbayKundenanfrageViewmodel, EbayKundenanfrageBase> GetEbayKundenanfrageBusiness =
            ebayKundenanfrageViewmodel => ebayKundenanfrageViewmodel.Business;

        private readonly Func<EbayTransactionViewmodelBase, EbayTransactionBase> GetEbayTransactionBusiness =
            ebayTransactionViewmodelBase => ebayTransactionViewmodelBase.Business;

        /// <summary>
        /// Starts empty; readonly fixes only the reference, so entries can still be added or
        /// replaced later, and an indexer lookup for an option with no entry throws.
        /// </summary>
        private readonly Dictionary<EbayAngebotContextMenuOption, EventHandler> _ebayAngebotContextMenuFunctionMapping = new();

        /// <summary>
        /// The field initializers above run before this body, so the delegates and map already
        /// exist when construction returns.
        /// </summary>
        public MarktplatzVerwaltungController()
        {
        }
    }
}
