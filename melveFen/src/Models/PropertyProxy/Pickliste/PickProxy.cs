/*
 * Presents one pick row (cylatroPicklistePick) as a set of attributed properties for tooltip,
 * workflow, details and column-selection views. The row is either supplied, created empty or
 * created from a key. Related objects (article, storage place, warehouse, status, orders, picking
 * list, fulfillment customer) are built on first read from keys or from the row itself, then kept
 * in private fields for the proxy's lifetime. Because nothing resets these fields, a key changed
 * on the row after the first read is not picked up. A few properties (Benutzer, AuftraegeProxy)
 * create a fresh wrapper on each read, but they rest on the cached status and order list.
 */
namespace melveFen.Models.PropertyProxy.Pickliste
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using melveFen.Models.PropertyProxy.Artikel;
    using melveFen.Models.PropertyProxy.Auftrag;
    using melveFen.Models.PropertyProxy.WMS;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Workflow;
    using CYLATRO.Framework.Core.Tools.Attributes;
    using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
    using prireTec.classes.solsaTec;
    using prireTec.classes.Listing;
    using prireTec.classes.Models.B2BNetzwerk;
    using prireTec.classes.virtualDBClasses;
    using cyteVo;

    /// <summary>
    /// Wraps one cylatroPicklistePick row; referenced objects are created lazily from its keys and
    /// kept for the lifetime of the proxy.
    /// </summary>
    [DisplayName("Pick")]
    public class PickProxy : DispatchableBillingProxyBase<cylatroPicklistePick>,
                             IWorkflowDispatchableObjekt
    {
        /// <summary>
        /// Holds the Artikel built from kArtikel on the first read of Artikel; it is never reset.
        /// </summary>
        private Artikel _artikel;

        /// <summary>
        /// Built from the whole row rather than from a single key, so the list itself reads what it
        /// needs from cylatroPicklistePick.
        /// </summary>
        private PickBestellungenProxyList _bestellungList;

        private WarenlagerProxy _warenlager;

        private WarenlagerplatzProxy _warenlagerplatz;

        /// <summary>
        /// Holds the single status record behind Benutzer, ZuletztBearbeitetAm and
        /// ZuletztBearbeitetAmWorkflow, so one database fill serves all three.
        /// </summary>
        private cylatroPicklisteposstatus _picklisteposstatus;

        private PickPicklisteProxy _pickliste;

        /// <summary>
        /// Null until GetFulfillmentKundeInfo has run once; after that the stored value is returned
        /// unchanged.
        /// </summary>
        private KundeInfo _fulfillmentKundeInfo;

        /// <summary>Initializes a new instance of the <see cref="PickProxy" /> class.</summary>
        public PickProxy() { this._proxyObject = new cylatroPicklistePick(); }

        /// <summary>Initializes a new instance of the <see cref="PickProxy" /> class.</summary>
        /// <param name="kPicklistePosAuswahl">The kPicklistePosAuswahl.</param>
        public PickProxy(int kPicklistePosAuswahl)
        {
            // Passes the key to cylatroPicklistePick, which decides how the row is loaded; the
            // proxy adds no loading of its own here.
            this._proxyObject = new cylatroPicklistePick(kPicklistePosAuswahl);
        }

        /// <summary>Initializes a new instance of the <see cref="PickProxy" /> class.</summary>
        /// <param name="proxyObject">The proxy object. </param>
        public PickProxy(cylatroPicklistePick proxyObject) { this._proxyObject = proxyObject; }

        /// <summary>Gets Artikel</summary>
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow |
                 VisibleAttributeModes.ExternerZugriff | VisibleAttributeModes.Details |
                 VisibleAttributeModes.BenutzerColumnSelection)]
        [DisplayName("Artikel")]
        public Artikel Artikel
        {
            get
            {
                // A null field is the only sign of "not loaded yet", so the Artikel is constructed
                // at most once per proxy.
                if (this._artikel == null)
                    this._artikel = new Artikel(this._proxyObject.kArtikel);

                return this._artikel;
            }
        }

        /// <summary>
        /// Finds the customer through the article: a cylatroFulfillmentKundeInfo is filled by
        /// FindByArtikel with the row's kArtikel. Its kKunde and kKundenGruppe are then wrapped in
        /// typed keys, and together with IstFulfillmentKunde they form a KundeInfo. Only the first
        /// call does the lookup.
        /// </summary>
        public override KundeInfo GetFulfillmentKundeInfo()
        {
            if (this._fulfillmentKundeInfo == null)
            {
                cylatroFulfillmentKundeInfo kundeInfo = new cylatroFulfillmentKundeInfo();
                kundeInfo.FindByArtikel( this._proxyObject.kArtikel );
                // The KundeInfo takes whatever values the lookup left on kundeInfo; this method
                // checks none of them.
                _fulfillmentKundeInfo = new KundeInfo(new KundeKey(kundeInfo.kKunde),
                                                      new KundenGruppeKey(kundeInfo.kKundenGruppe),
                                                      kundeInfo.IstFulfillmentKunde);
            }

            return _fulfillmentKundeInfo;
        }

        /// <summary>Gets the Workflow object ID.</summary>
        public override WorkflowObjectId WorkflowObjectId => WorkflowObjectId.Picklist;

        /// <summary>Gets Lagerplatz</summary>
        [Visible(VisibleAttributeModes.Details | VisibleAttributeModes.Workflow | VisibleAttributeModes.Tooltip)]
        [DisplayName("Lagerplatz")]
        public WarenlagerplatzProxy Lagerplatz
        {
            // Lazily builds the storage-place proxy from kWarenlagerPlatz and keeps it, in the
            // same pattern as Artikel.
            get
            {
                if (this._warenlagerplatz == null)
                    this._warenlagerplatz = new WarenlagerplatzProxy(this._proxyObject.kWarenlagerPlatz);

                return this._warenlagerplatz;
            }
        }

        /// <summary>Gets Menge</summary>
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        [DisplayName("Pickmenge")]
        public double Pickmenge => this._proxyObject.fAnzahl;

        /// <summary>Gets Warenlager</summary>
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        [DisplayName("Warenlager")]
        public WarenlagerProxy Warenlager
        {
            // Built from its own key kWarenLager, separately from Lagerplatz, and cached the same
            // way.
            get
            {
                if (this._warenlager == null)
                    this._warenlager = new WarenlagerProxy(this._proxyObject.kWarenLager);

                return this._warenlager;
            }
        }

        /// <summary>Gets Charge</summary>
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        [DisplayName("Charge")]
        public string Charge => this._proxyObject.cChargenNr;

        /// <summary>Gets MHD</summary>
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        [DisplayName("MHD")]
        public DateTime MHD => this._proxyObject.dMHD;


        /// <summary>Gets the status.</summary>
        [Description("Aktueller Status des Picks")]
        [DisplayName("Status")]
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        public cylatroPicklistestatusBase.Status StatusPick => (cylatroPicklistestatusBase.Status)this._proxyObject.nStatusPickliste;

        /// <summary>Gets Benutzer</summary>
        [Description("")]
        [DisplayName("Benutzer")]
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        public BenutzerProxy Benutzer => new BenutzerProxy(this.Status.Benutzer);

        /// <summary>Gets Zuletztbearbeitetam</summary>
        [Description("Zeitpunkt, an dem dieser Pick zuletzt bearbeitet wurde")]
        [DisplayName("ZuletztBearbeitetAm")]
        [Visible(VisibleAttributeModes.Tooltip)]
        public DateTime ZuletztBearbeitetAm => this.Status.dZeitstempel;

        /// <summary>Gets Zuletztbearbeitetamworkflow</summary>
        [Description("Zeitpunkt, an dem dieser Pick zuletzt bearbeitet wurde")]
        [DisplayName("Zuletzt bearbeitet am")]
        [Visible(VisibleAttributeModes.Workflow)]
        public DateTime ZuletztBearbeitetAmWorkflow => this.Status.dZeitstempel;
        /// <summary>
        /// Private accessor that loads the position status record, so the public properties need
        /// not know how it is loaded. Each read of Benutzer still creates a new BenutzerProxy
        /// around this cached status's Benutzer.
        /// </summary>
        private cylatroPicklisteposstatus Status
        {
            get
            {
                // The record is created and filled in one step, so a non-null field always means
                // fillFromDB has already been called.
                if (this._picklisteposstatus is null)
                {
                    this._picklisteposstatus = new cylatroPicklisteposstatus();
                    // Loads by kPicklistePosStatus on the row. Later changes to that key do not
                    // reload the status, because the field is no longer null.
                    this._picklisteposstatus.fillFromDB(this._proxyObject.kPicklistePosStatus);
                }

                return this._picklisteposstatus;
            }
        }

        /// <summary>Gets Bestellungen</summary>
        [Description("Enthält die Liste der für diesen Pick zugeordneten Aufträge")]
        [DisplayName("Aufträge")]
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        public PickBestellungenProxyList Bestellungen
        {
            // AuftraegeProxy wraps this same cached list in a new ObjektListProxy on every read,
            // so both properties show the same orders.
            get
            {
                if (this._bestellungList == null)
                    this._bestellungList = new PickBestellungenProxyList(this._proxyObject);

                return this._bestellungList;
            }
        }

        /// <summary>Gets the Orders proxy list.</summary>
        [Visible(VisibleAttributeModes.BenutzerColumnSelection)]
        [DisplayName("Aufträge")]
        public ObjektListProxy<Auftrag> AuftraegeProxy => new ObjektListProxy<Auftrag>( this.Bestellungen );

        /// <summary>Gets Pickliste</summary>
        [Description("")]
        [DisplayName("Pickliste")]
        [Visible(VisibleAttributeModes.Tooltip | VisibleAttributeModes.Workflow)]
        public PickPicklisteProxy Pickliste
        {
            get
            {
                // Like the order list, the picking-list proxy receives the whole row, not a key,
                // and is kept after the first read.
                if (this._pickliste == null)
                    this._pickliste = new PickPicklisteProxy(this._proxyObject);

                return this._pickliste;
            }
        }

        /// <summary>Returns the dispatchable object.</summary>
        public IDispatchableObjekt GetDispatchableObjekt() { return this._proxyObject; }
        /// <summary>
        /// The cast turns WorkflowObjectId, which is always Picklist for this class, into its
        /// numeric enum value, so every pick reports the same number. The attribute offers it only
        /// for user column selection.
        /// </summary>
        [Visible( VisibleAttributeModes.BenutzerColumnSelection )]
        [DisplayName( "-Bezugsobjekt-" )]
        public int Bezugsobjekt => (int) this.WorkflowObjectId;
    }
}
