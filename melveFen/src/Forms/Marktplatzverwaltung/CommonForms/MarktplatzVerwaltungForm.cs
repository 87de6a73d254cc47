/*
 * Creates one instance of each Amazon, eBay, online shop and SCX list control as a readonly field
 * and wires them into this form. Field initializers run before the constructor body, so every
 * child control exists before the constructor touches it. The constructor calls
 * InitializeComponent, resolves three overview services from the instance resolver, hooks
 * selection changes on the node control, and binds the Abgleich and log actions to form controls.
 * It then builds a form-level combined action around each child control action it needs, and
 * finishes with the SCX, Amazon and eBay setup and localization.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;
using melveFen.Forms.Amazon.AmazonGutschriften;
using melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonReturns;
using melveFen.Forms.Marktplatzverwaltung.AmazonListers;
using melveFen.Forms.Marktplatzverwaltung.AmazonStornoAnfrageListe;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayGeloeschteBestellungenListe;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Belegupload;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.ExternalDocument;
using talteNor;
using talteNor.Actions;
using prireTec;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

public partial class MarktplatzVerwaltungForm : Form, ILayoutSerializableChildren, IVerwaltungForm<MarktplatzVerwaltungDatasource>, ILocalizable
{
    /// <summary>
    /// C# runs this initializer, like every field initializer in the class, before the constructor
    /// body. The control therefore already exists when the constructor wraps child actions. Unlike
    /// most Amazon and eBay controls here, it sets AutoSize; the SCX controls further down do the
    /// same.
    /// </summary>
    private readonly AmazonAbgleichStornoAnfrage _amazonAbgleichStornoAnfrage = new()
    {
        Dock     = DockStyle.Fill,
        AutoSize = true,
        Name     = "AmazonAbgleichStornoAnfrageControl"
    };

    /// <summary>
    /// DockStyle.Fill makes the control take the whole client area of whatever container it is
    /// added to. Because the field is readonly, this one instance is the object every later
    /// reference to _amazonAbgleichAngebote reaches.
    /// </summary>
    private readonly AmazonAbgleichAngeboteControl _amazonAbgleichAngebote = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonAbgleichStornoAnfrage"
    };

    /// <summary>
    /// Name sets the WinForms Control.Name, a string that is independent of the field name. Here
    /// the string is "AmazonAbgleichBestellungsListeControl" while the field is
    /// _amazonAbgleichBestellungenControl, so any lookup by control name has to use the string
    /// value.
    /// </summary>
    private readonly AmazonAbgleichBestellungenControl _amazonAbgleichBestellungenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonAbgleichBestellungsListeControl"
    };

    /// <summary>
    /// The Amazon action region of the constructor builds no combined action from this control. It
    /// draws only on the two Buchungsdaten controls and the two Belegupload controls.
    /// </summary>
    private readonly AmazonAngebotsverwaltungControl _amazonAngebotsverwaltungControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonAngebotsListeControl"
    };

    /// <summary>
    /// Only Dock and Name are set, as on most Amazon and eBay controls here, so the control's size
    /// comes from fill docking rather than from AutoSize.
    /// </summary>
    private readonly AmazonAufzuschaltendeAngeboteControl _amazonAufzuschaltendeAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonAufzuschaltendeAngebotsListeControl"
    };

    private readonly AmazonAbrechnungsdatenControl _amazonAbrechnungsdatenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonAbgleichAngebotsListeControl"
    };

    /// <summary>
    /// The constructor takes six element actions from this control, all typed over
    /// IList&lt;VcsBuchungsdatenViewModel&gt;: open invoice, open external document, open sales
    /// order, Korrektur for the listed items, manual processing and the Amazon overview. It also
    /// wraps the control's simple ActionKorrekturAlle into
    /// ActionAmazonVcsBuchungsdatenKorrekturAlleDurchfuehren.
    /// </summary>
    private readonly VcsBuchungsdatenControl _vcsBuchungsdatenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "VcsBuchungsdatenControl"
    };

    /// <summary>
    /// The VCS-lite counterpart supplies five element actions over
    /// IList&lt;VcsLiteBuchungsdatenViewModel&gt;. It has no invoice action, unlike
    /// _vcsBuchungsdatenControl. Its simple ActionKorrekturAlle becomes
    /// ActionAmazonVcsLiteBuchungsdatenKorrekturAlleDurchfuehren.
    /// </summary>
    private readonly VcsLiteBuchungsdatenControl _vcsLiteBuchungsdatenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "VcsLiteBuchungsdatenControl"
    };

    /// <summary>
    /// The constructor takes five element actions over IList&lt;IduBeleguploadViewModel&gt; from
    /// this control: upload again, print and upload again, background and foreground printing for
    /// the given items, and the Amazon overview. It also takes two simple actions, print all in the
    /// background and print all in the foreground.
    /// </summary>
    private readonly IduBeleguploadControl _iduBeleguploadControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "IduBeleguploadControl"
    };

    /// <summary>
    /// Has the same shape as the IDU upload control: five element actions over
    /// IList&lt;VcsLiteBeleguploadViewModel&gt; plus the two simple print-all actions. The
    /// constructor wraps the two simple actions into the internal ActionAmazonVcsLiteBelegupload
    /// properties.
    /// </summary>
    private readonly VcsLiteBeleguploadControl _vcsLiteBeleguploadControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "VcsLiteBeleguploadControl"
    };

    /// <summary>
    /// Like the Angebotsverwaltung and Aufzuschaltende controls, this control appears only as a
    /// field in the shown constructor. No combined action is built from it.
    /// </summary>
    private readonly AmazonBestellverwaltungControl _amazonBestellverwaltungControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonBestellungsListeControl"
    };

    private readonly AmazonMultiChannelAuftraegeControl _amazonMultiChannelAuftraegeControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonFulfillmentAuftragListeControl"
    };

    /// <summary>
    /// This is the first of three AmazonGutschriftenControl instances. The three share one type and
    /// differ only in Name, so each one is a separate control object and code has to tell them
    /// apart by field or by Name.
    /// </summary>
    private readonly AmazonGutschriftenControl _amazonGutschriftenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonGutschriftenListControl",
    };

    /// <summary>
    /// A second, independent AmazonGutschriftenControl instance. Its Name ends in "AfnListControl",
    /// which keeps it distinct from the other two instances of the same type.
    /// </summary>
    private readonly AmazonGutschriftenControl _amazonGutschriftenAFNControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonGutschriftenAfnListControl",
    };

    private readonly AmazonGutschriftenControl _amazonGutschriftenMFNControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonGutschriftenMfnListControl",
    };

    private readonly AmazonListerControl _amazonListerControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonListerControl",
    };

    private readonly AmazonReturnControl _amazonReturnControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "AmazonReturnControl",
    };

    /// <summary>
    /// This control contributes the most eBay offer actions. There are eight element actions over
    /// IList&lt;EbayAngebotViewmodelBase&gt; (view, end, delete, edit, runtime check, resend, error
    /// view and selection changed) plus the simple ActionMassenupdate, which needs no element list.
    /// </summary>
    private readonly EbayLaufendeAngeboteControl _ebayLaufendeAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayLaufendeAngeboteListeControl"
    };

    /// <summary>
    /// The constructor takes five element actions over IList&lt;EbayAngebotViewmodelBase&gt; from
    /// this control and its simple ActionMassenupdate. It has no view, end or runtime-check action.
    /// </summary>
    private readonly EbayEinzustellendeAngeboteControl _ebayEinzustellendeAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayEinzustellendeAngeboteListeControl"
    };

    /// <summary>
    /// The constructor takes three element actions from this control: view, edit and open. It also
    /// takes one simple action, ActionGlobaleEinstellungen, which is wrapped in a
    /// CombinedSimpleAction because it takes no list.
    /// </summary>
    private readonly EbayMarketingAngeboteControl _ebayMarketingAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayMarketingAngeboteControl"
    };

    /// <summary>
    /// The constructor takes four element actions (delete, edit, WiederEinstellen, NeuEinstellen)
    /// and a simple ActionMassenupdate from this control. They share the EbayAngebotViewmodelBase
    /// element type with the other offer controls.
    /// </summary>
    private readonly EbayNichtLaufendeAngeboteControl _ebayNichtLaufendeAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayNichtLaufendeAngeboteListeControl"
    };

    /// <summary>
    /// This is the only eBay offer control whose actions use EbayZuAktualisierendesAngebotViewModel
    /// instead of EbayAngebotViewmodelBase. Its three combined actions are therefore typed over
    /// that list instead.
    /// </summary>
    private readonly EbayZuAktualisierendeAngeboteControl _ebayZuAktualisierendeAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayZuAktualisierendeAngebotsListeControl"
    };

    /// <summary>
    /// The constructor takes four element actions over IList&lt;EbayAngebotViewmodelBase&gt; from
    /// this control, including NeuEinstellen for one template and for the marked ones. It also
    /// takes a simple ActionMassenupdate.
    /// </summary>
    private readonly EbayAngebotsvorlagenControl _ebayAngebotsvorlagenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayVorlagenListeControl"
    };

    /// <summary>
    /// All six actions taken from this control are element actions over
    /// IList&lt;EbayPreisvorschlagViewmodel&gt;; none is a simple action.
    /// </summary>
    private readonly EbayPreisvorschlaegeControl _ebayPreisvorschlaegeControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayPreisvorschlagsListeControl"
    };

    /// <summary>
    /// Supplies five element actions over IList&lt;EbayKundenanfrageViewmodel&gt;: answer, mark as
    /// answered, delete, open article and open offer.
    /// </summary>
    private readonly EbayKundenanfragenControl _ebayKundenanfragenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayKundenanfragenListeControl"
    };

    /// <summary>
    /// Supplies only two element actions, open article and open offer, over
    /// IList&lt;EbayKundenfeedbackViewmodel&gt;.
    /// </summary>
    private readonly EbayKundenfeedbackControl _ebayKundenfeedbackControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayKundenfeedbackListeControl"
    };

    /// <summary>
    /// Supplies eleven element actions, more than any other control here. All are over
    /// IList&lt;EbayTransactionViewmodelBase&gt;, the element type it shares with
    /// _ebayOffeneBestellungenControl.
    /// </summary>
    private readonly EbayAbgeschlosseneBestellungenControl _ebayAbgeschlosseneBestellungenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayBestellungsListeGeschlossenControl"
    };

    /// <summary>
    /// The shown constructor builds no combined action from this control. Its type name has no
    /// Control suffix, unlike its eBay siblings.
    /// </summary>
    private readonly EbayGeloeschteBestellungen _ebayGeloeschteBestellungen = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayGeloeschteBestellungenControl"
    };

    /// <summary>
    /// Supplies ten element actions over IList&lt;EbayTransactionViewmodelBase&gt;. Among them are
    /// AuftragErstellen, SecondChance and Loeschen, which the closed-orders control does not
    /// supply.
    /// </summary>
    private readonly EbayOffeneBestellungenControl _ebayOffeneBestellungenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "EbayBestellungsListeOffenControl"
    };

    /// <summary>
    /// Supplies ten element actions over IList&lt;SCXAngeboteViewModel&gt;. They cover editing,
    /// calling up and ending offers, assigning and removing items, refreshing offer and stock,
    /// deleting, and setting the maximum and minimum stock.
    /// </summary>
    private readonly SCXAngeboteControl _scxAngeboteControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "SCXAngeboteControl"
    };

    /// <summary>
    /// Supplies four element actions over IList&lt;ScxWichtigeEreignisseViewModel&gt;: open, mark
    /// as read, delete and open details.
    /// </summary>
    private readonly SCXWichtigeEreignisseControl _scxWichtigeEreignisseControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "SCXWichtigeEreignisseControl"
    };

    /// <summary>
    /// The Name value "ShopBestellungen" does not follow the field name. The constructor takes
    /// three element actions over IList&lt;OnlineshopFehlerhafteBestellungViewModel&gt; from this
    /// control.
    /// </summary>
    private readonly OnlineshopFehlerhafteBestellungenControl _onlineshopFehlerhafteBestellungenControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "ShopBestellungen"
    };

    /// <summary>
    /// Supplies two element actions over IList&lt;OnlineshopKundeViewModel&gt;, activate and
    /// delete.
    /// </summary>
    private readonly OnlineshopKundenControl _onlineshopKundeControl = new()
    {
        Dock = DockStyle.Fill,
        Name = "ShopNeukunden"
    };

    /// <summary>
    /// This field and the SCX fields after it, through _scxExternalDocumentControl, all set
    /// AutoSize in addition to fill docking. The shown constructor builds no combined action from
    /// any of them.
    /// </summary>
    private readonly ScxZuAktualisierendeZahlungen _scxZuAktualisierendeZahlungen = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxZuAktualisierendeZahlungen"
    };

    private readonly ScxZuAktualisierendeRetouren _scxZuAktualisierendeRetouren = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxZuAktualisierendeRetouren"
    };

    private readonly ScxZuAktualisierendeStornoanfragen _scxZuAktualisierendeStornoanfragen = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxZuAktualisierendeStornoanfragen"
    };

    private readonly ScxZuAktualisierendeVersanddaten _scxZuAktualisierendeVersanddaten = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBeleguploadRechnungskorrektur"
    };

    private readonly ScxZuAktualisierendeStornos _scxZuAktualisierendeStornos = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBeleguploadRechnungskorrektur"
    };

    /// <summary>
    /// Created in the same way as the other SCX upload controls: fill docking, AutoSize, and a Name
    /// set from a string literal.
    /// </summary>
    private readonly ScxBeleguploadRechnungskorrektur _scxBeleguploadRechnungskorrektur = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBeleguploadRechnungskorrektur"
    };

    private readonly ScxBeleguploadRechnungPdf _scxBeleguploadRechnungPdf = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBeleguploadRechnungPdf"
    };

    private readonly ScxBeleguploadRechnungskorrekturPdf _scxBeleguploadRechnungskorrekturPdf = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBeleguploadRechnungskorrekturPdf"
    };

    private readonly ScxBestellungen _scxBestellungen = new()
    {
        Dock                = DockStyle.Fill,
        AutoSize            = true,
        Name                = "ScxBestellungen"
    };

    /// <summary>
    /// This initializer sets the same three properties as the SCX blocks above, but the field name
    /// carries a Control suffix that its type name lacks.
    /// </summary>
    private readonly ScxExternalDocument _scxExternalDocumentControl = new()
    {
        Dock = DockStyle.Fill,
        AutoSize = true,
        Name = "ScxExternalDocument"
    };

    /// <summary>
    /// Maps a string key to a CustomListViewInternal. The dictionary is created empty with the
    /// form, and the shown constructor adds no entries.
    /// </summary>
    private readonly Dictionary<string, CustomListViewInternal> _customListViews = new();

    /// <summary>
    /// Internal visibility lets other code in the same assembly reach this action. The initializer
    /// creates a SimpleAction, but the constructor later reassigns this get-only property, which C#
    /// allows inside a constructor. After construction it holds the CombinedSimpleAction built from
    /// _vcsLiteBuchungsdatenControl.ActionKorrekturAlle.
    /// </summary>
    internal ISimpleAction ActionAmazonVcsLiteBuchungsdatenKorrekturAlleDurchfuehren { get; } = new SimpleAction();

    /// <summary>
    /// Follows the same pattern as the VCS-lite property above. The constructor replaces the
    /// initial SimpleAction with a CombinedSimpleAction around
    /// _vcsBuchungsdatenControl.ActionKorrekturAlle.
    /// </summary>
    internal ISimpleAction ActionAmazonVcsBuchungsdatenKorrekturAlleDurchfuehren { get; } = new SimpleAction();

    /// <summary>
    /// This property and the next form a background/foreground pair. The constructor replaces each
    /// of them with a CombinedSimpleAction around the matching print-all action of
    /// _iduBeleguploadControl.
    /// </summary>
    internal ISimpleAction ActionAmazonIduBeleguploadStartPrintingAllBackground { get; } = new SimpleAction();

    internal ISimpleAction ActionAmazonIduBeleguploadStartPrintingAllForeground { get; } = new SimpleAction();

    /// <summary>
    /// This is the VCS-lite counterpart of the IDU print-all pair. The constructor rewires both
    /// properties to the print-all actions of _vcsLiteBeleguploadControl.
    /// </summary>
    internal ISimpleAction ActionAmazonVcsLiteBeleguploadStartPrintingAllBackground { get; } = new SimpleAction();

    internal ISimpleAction ActionAmazonVcsLiteBeleguploadStartPrintingAllForeground { get; } = new SimpleAction();

    /// <summary>
    /// Unlike the combined actions, this action is not built around a child control action. It is a
    /// plain SimpleAction that the constructor binds to btnAbgleich.
    /// </summary>
    private readonly SimpleAction _actionAbgleich = new();

    /// <summary>
    /// This log action and the two that follow are each bound to a separate log control of the form
    /// in the constructor: Amazon/eBay, IDU/VCS and online shop/SCX.
    /// </summary>
    private readonly SimpleAction _actionLogbuchAmazonEbay = new();

    private readonly SimpleAction _actionLogbuchIduVcs = new();

    private readonly SimpleAction _actionLogbuchOnlineshopScx = new();

    private readonly SimpleAction _actionVcsInvoiceDuplicates = new();

    /// <summary>
    /// Runs after all field initializers, so every child control and every initial SimpleAction
    /// already exists. Each step in the body depends on objects created by earlier steps, so their
    /// order matters.
    /// </summary>
    public MarktplatzVerwaltungForm()
    {
        // InitializeComponent runs first, so that the form controls used below, such as
        // marktplatzKnotenControl, btnAbgleich and the three log controls, are in place before
        // events are hooked and actions are bound.
        InitializeComponent();

        // Each service is fetched through the form's GetInstanceResolver extension. The three
        // lookups differ only in the requested interface: eBay, Amazon and SCX overview.
        _marktplatzverwaltungEbayOverviewService = this.GetInstanceResolver().GetInstance<IMarktplatzverwaltungEbayOverviewService>();
        _marktplatzverwaltungAmazonOverviewService = this.GetInstanceResolver().GetInstance<IMarktplatzverwaltungAmazonOverviewService>();
        _marktplatzverwaltungScxOverviewService = this.GetInstanceResolver().GetInstance<IMarktplatzverwaltungScxOverviewService>();

        // The subscription is made once per form instance, so OnSelectedKnotenChanged runs every
        // time the node control raises SelectionChanged after this point.
        marktplatzKnotenControl.SelectionChanged += OnSelectedKnotenChanged;

        // The Abgleich context menu is set up before _actionAbgleich is bound to btnAbgleich, so
        // both are ready by the time the constructor returns.
        InitializeAbgleichContextMenu();

        _actionAbgleich.Bind(btnAbgleich);

        // Each log action is bound to exactly one log control, and these bindings happen only
        // after InitializeComponent has run.
        _actionLogbuchAmazonEbay.Bind(_logbuchAmazonEbay);
        _actionLogbuchIduVcs.Bind(_logbuchIduVcs);
        _actionLogbuchOnlineshopScx.Bind(_logbuchOnlineshopScx);

        #region Ebay Actions

        // Every combined action in this region is built from one action of a child control field.
        // The type argument is the list of view models that action works on, here
        // IList<EbayAngebotViewmodelBase>.
        _actionEbayLaufendesAngebotAnschauen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngebotAnschauen);
        _actionEbayLaufendeAngeboteBeenden = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngeboteBeenden);
        _actionEbayLaufendeAngeboteLoeschen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngeboteLoeschen);
        _actionEbayLaufendesAngebotBearbeiten = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngebotBearbeiten);
        _actionEbayLaufendeAngeboteLaufzeitPruefen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionLaufzeitPruefen);
        _actionEbayLaufendeAngeboteErneutÜbertragen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngeboteErneutÜbertragen);
        _actionEbayLaufendeAngeboteFehleransicht = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionFehleransicht);
        // Massenupdate takes no element list, so it is wrapped in a CombinedSimpleAction rather
        // than a CombinedElementAction. The same pattern is used for every Massenupdate and for
        // GlobaleEinstellungen.
        _actionEbayLaufendeAngeboteMassenupdate = new CombinedSimpleAction(_ebayLaufendeAngeboteControl.ActionMassenupdate);
        _actionEbayLaufendeAngeboteSelectionChanged = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayLaufendeAngeboteControl.ActionAngeboteSelectionChanged);

        _actionEbayEinzustellendeAngeboteLoeschen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayEinzustellendeAngeboteControl.ActionAngeboteLoeschen);
        _actionEbayEinzustellendesAngebotBearbeiten = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayEinzustellendeAngeboteControl.ActionAngebotBearbeiten);
        _actionEbayEinzustellendeAngeboteErneutÜbertragen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayEinzustellendeAngeboteControl.ActionAngeboteErneutÜbertragen);
        _actionEbayEinzustellendeAngeboteFehleransicht = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayEinzustellendeAngeboteControl.ActionFehleransicht);
        _actionEbayEinzustellendeAngeboteSelectionChanged = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayEinzustellendeAngeboteControl.ActionAngeboteSelectionChanged);
        _actionEbayEinzustellendeAngeboteMassenupdate = new CombinedSimpleAction(_ebayEinzustellendeAngeboteControl.ActionMassenupdate);

        _actionEbayMarketingAngebotAnschauen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayMarketingAngeboteControl.ActionAngebotAnschauen);
        _actionEbayMarketingAngebotBearbeiten = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayMarketingAngeboteControl.ActionAngebotBearbeiten);
        _actionEbayMarketingAngebotOeffnen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayMarketingAngeboteControl.ActionAngebotOeffnen);
        _actionEbayMarketingGlobaleEinstellungen = new CombinedSimpleAction(_ebayMarketingAngeboteControl.ActionGlobaleEinstellungen);

        _actionEbayNichtLaufendeAngeboteLoeschen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayNichtLaufendeAngeboteControl.ActionAngeboteLoeschen);
        _actionEbayNichtLaufendesAngebotBearbeiten = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayNichtLaufendeAngeboteControl.ActionAngebotBearbeiten);
        _actionEbayNichtLaufendeWiederEinstellen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayNichtLaufendeAngeboteControl.ActionWiederEinstellen);
        _actionEbayNichtLaufendeNeuEinstellen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayNichtLaufendeAngeboteControl.ActionNeuEinstellen);
        _actionEbayNichtLaufendeAngeboteMassenupdate = new CombinedSimpleAction(_ebayNichtLaufendeAngeboteControl.ActionMassenupdate);

        // These three wrappers switch to IList<EbayZuAktualisierendesAngebotViewModel>, matching
        // the element type of _ebayZuAktualisierendeAngeboteControl's actions.
        _actionEbayZuAktualisierendesAngebotBearbeiten = new CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>>(_ebayZuAktualisierendeAngeboteControl.ActionBearbeiten);
        _actionEbayZuAktualisierendesAngebotFehleransicht = new CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>>(_ebayZuAktualisierendeAngeboteControl.ActionFehleransicht);
        _actionEbayZuAktualisierendeAngeboteSelectionChanged = new CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>>(_ebayZuAktualisierendeAngeboteControl.ActionSelectionChanged);

        _actionEbayVorlageBearbeiten = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayAngebotsvorlagenControl.ActionVorlageBearbeiten);
        _actionEbayVorlageNeuEinstellen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayAngebotsvorlagenControl.ActionNeuEinstellen);
        _actionEbayVorlagenMarkierteNeuEinstellen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayAngebotsvorlagenControl.ActionMarkierteNeuEinstellen);
        _actionEbayVorlagenLoeschen = new CombinedElementAction<IList<EbayAngebotViewmodelBase>>(_ebayAngebotsvorlagenControl.ActionVorlagenLoeschen);
        _actionEbayVorlagenMassenupdate = new CombinedSimpleAction(_ebayAngebotsvorlagenControl.ActionMassenupdate);

        _actionEbayPreisvorschlaegeAblehnen = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionAblehnen);
        _actionEbayPreisvorschlaegeAnnehmen = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionAnnehmen);
        _actionEbayPreisvorschlaegeAnschauen = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionAnschauen);
        _actionEbayPreisvorschlaegeGegenvorschlag = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionGegenvorschlag);
        _actionEbayPreisvorschlaegeLoeschen = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionLoeschen);
        _actionEbayPreisvorschlaegeArtikelOeffnen = new CombinedElementAction<IList<EbayPreisvorschlagViewmodel>>(_ebayPreisvorschlaegeControl.ActionArtikelOeffnen);

        _actionEbayKundenanfragenBeantworten = new CombinedElementAction<IList<EbayKundenanfrageViewmodel>>(_ebayKundenanfragenControl.ActionBeantworten);
        _actionEbayKundenanfragenAlsBeantwortetMarkieren = new CombinedElementAction<IList<EbayKundenanfrageViewmodel>>(_ebayKundenanfragenControl.ActionAlsBeantwortetMarkieren);
        _actionEbayKundenanfragenLoeschen = new CombinedElementAction<IList<EbayKundenanfrageViewmodel>>(_ebayKundenanfragenControl.ActionLoeschen);
        _actionEbayKundenanfragenArtikelOeffnen = new CombinedElementAction<IList<EbayKundenanfrageViewmodel>>(_ebayKundenanfragenControl.ActionArtikelOeffnen);
        _actionEbayKundenanfragenAngebotOeffnen = new CombinedElementAction<IList<EbayKundenanfrageViewmodel>>(_ebayKundenanfragenControl.ActionAngebotOeffnen);

        _actionEbayKundenfeedbackArtikelOeffnen = new CombinedElementAction<IList<EbayKundenfeedbackViewmodel>>(_ebayKundenfeedbackControl.ActionArtikelOeffnen);
        _actionEbayKundenfeedbackAngebotOeffnen = new CombinedElementAction<IList<EbayKundenfeedbackViewmodel>>(_ebayKundenfeedbackControl.ActionAngebotOeffnen);

        // This block and the next both use IList<EbayTransactionViewmodelBase>, for the
        // open-orders and closed-orders controls respectively. ListViewEditCommand is wrapped for
        // both controls.
        _actionEbayOffeneBestellungenNachrichtSenden = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionNachrichtSenden);
        _actionEbayOffeneBestellungenAuftragErstellen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionAuftragErstellen);
        _actionEbayOffeneBestellungenAngebotAnschauen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionAngebotAnschauen);
        _actionEbayOffeneBestellungenArtikelOeffnen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionArtikelOeffnen);
        _actionEbayOffeneBestellungenVorlageOeffnen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionVorlageOeffnen);
        _actionEbayOffeneBestellungenSecondChance = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionSecondChance);
        _actionEbayOffeneBestellungenNeuEinstellen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionNeuEinstellen);
        _actionEbayOffeneBestellungenLoeschen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionLoeschen);
        _actionEbayOffeneBestellungenKonfliktMelden = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionKonfliktMelden);
        _actionEbayOffeneBestellungenListViewEditCommand = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayOffeneBestellungenControl.ActionListViewEditCommand);

        _actionAbgeschlosseneBestellungenAngebotAnschauen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionAngebotAnschauen);
        _actionAbgeschlosseneBestellungenArtikelOeffnen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionArtikelOeffnen);
        _actionAbgeschlosseneBestellungenVorlageOeffnen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionVorlageOeffnen);
        _actionAbgeschlosseneBestellungenNachrichtSenden = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionNachrichtSenden);
        _actionAbgeschlosseneBestellungenFeedback = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionFeedback);
        _actionAbgeschlosseneBestellungenNeuEinstellen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionNeuEinstellen);
        _actionAbgeschlosseneBestellungenMarkierteNeuEinstellen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionMarkierteNeuEinstellen);
        _actionAbgeschlosseneBestellungenKonfliktMelden = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionKonfliktMelden);
        _actionAbgeschlosseneBestellungenAuftragOeffnen = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionAuftragOeffnen);
        _actionEbayAbgeschlosseneBestellungenListViewEditCommand = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionListViewEditCommand);
        _actionAbgeschlosseneBestellungenSelectionChanged = new CombinedElementAction<IList<EbayTransactionViewmodelBase>>(_ebayAbgeschlosseneBestellungenControl.ActionSelectionChanged);

        #endregion

        #region Onlinshop Actions

        // The online shop actions use two element types, OnlineshopFehlerhafteBestellungViewModel
        // for the faulty orders and OnlineshopKundeViewModel for the customers.
        _actionOnlineshopOnlineshopBestellungÜbernehmen = new CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>>(_onlineshopFehlerhafteBestellungenControl.ActionBestellungÜbernehmen);
        _actionOnlineshopBestellungWawiLöschen = new CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>>(_onlineshopFehlerhafteBestellungenControl.ActionBestellungWawiLöschen);
        _actionOnlineShopBestellungWawiUndShopLöschen = new CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>>(_onlineshopFehlerhafteBestellungenControl.ActionBestellungWawiUndShopLöschen);

        _actionOnlineshopKundenAktivieren = new CombinedElementAction<IList<OnlineshopKundeViewModel>>(_onlineshopKundeControl.ActionKundenAktivieren);
        _actionOnlineshopKundenLoeschen = new CombinedElementAction<IList<OnlineshopKundeViewModel>>(_onlineshopKundeControl.ActionKundenLoeschen);
        
        #endregion

        #region Weitere Marktplätze Actions

        // All ten SCX offer actions are element actions over IList<SCXAngeboteViewModel>; none of
        // them is a simple action.
        _actionSCXAngebotBearbeiten = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotBearbeiten);
        _actionSCXAngebotAufrufen = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotAufrufen);
        _actionSCXAngebotBeenden = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotBeenden);
        _actionScxArtikelZuweisen = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionArtikelZuweisen);
        _actionScxRemoveItemFromOffer = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionRemoveItemFromOffer);
        _actionScxAngebotAktualisieren = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotAktualisieren);
        _actionScxBestandAktualisieren = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionBestandAktualisieren);
        _actionScxDeleteOffer = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionDeleteOffer);
        _actionScxAngebotMaxBestandSetzen = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotMaxBestandSetzen);
        _actionScxAngebotMinBestandSetzen = new CombinedElementAction<IList<SCXAngeboteViewModel>>(_scxAngeboteControl.ActionAngebotMinBestandSetzen);

        // The ScxWichtigeEreignisse wrappers use their own element type. ActionAlsGelesenMarkieren
        // ends up in a field named with "Markieren".
        _actionScxWichtigeEreignisseOeffnen = new CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>>(_scxWichtigeEreignisseControl.ActionOeffnen);
        _actionScxWichtigeEreignisseMarkieren = new CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>>(_scxWichtigeEreignisseControl.ActionAlsGelesenMarkieren);
        _actionScxWichtigeEreignisseLoeschen = new CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>>(_scxWichtigeEreignisseControl.ActionLoeschen);
        _actionScxWichtigeEreignisseDetailsOeffnen = new CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>>(_scxWichtigeEreignisseControl.ActionDetailsOeffnen);

        #endregion
        
        #region Amazon Actions

        // The Amazon region wraps element actions from four controls: VCS-lite and VCS
        // Buchungsdaten, and IDU and VCS-lite Belegupload. No other Amazon control field
        // contributes here.
        _actionAmazonVcsLiteBuchungsdatenOpenSalesOrder = new CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>>(_vcsLiteBuchungsdatenControl.ActionOpenSalesOrder);
        _actionAmazonVcsLiteBuchungsdatenOpenExternalDocument = new CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>>(_vcsLiteBuchungsdatenControl.ActionOpenExternalDocument);
        _actionAmazonVcsLiteBuchungsdatenAmazonUebersichtOeffnen = new CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>>(_vcsLiteBuchungsdatenControl.ActionAmazonUebersichtOeffnen);

        _actionAmazonBuchungsdatenOpenInvoice = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionOpenInvoice);
        _actionAmazonBuchungsdatenOpenExternalDocument = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionOpenExternalDocument);
        _actionAmazonBuchungsdatenOpenSalesOrder = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionOpenSalesOrder);

        _actionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlte = new CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>>(_vcsLiteBuchungsdatenControl.ActionKorrekturAusgewaehlte);
        _actionAmazonVcsLiteBuchungsdatenActionManuellVerarbeiten = new CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>>(_vcsLiteBuchungsdatenControl.ActionManuellVerarbeiten);
        // Writing the get-only internal property here replaces the SimpleAction from its
        // initializer. Callers that read ActionAmazonVcsLiteBuchungsdatenKorrekturAlleDurchfuehren
        // after construction get this CombinedSimpleAction.
        ActionAmazonVcsLiteBuchungsdatenKorrekturAlleDurchfuehren = new CombinedSimpleAction(_vcsLiteBuchungsdatenControl.ActionKorrekturAlle);

        _actionAmazonVcsBuchungsdatenKorrekturAusgewaehlte = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionKorrekturAusgewaehlte);
        // The VCS counterpart of the VCS-lite line above. It reassigns the internal property to a
        // wrapper around _vcsBuchungsdatenControl.ActionKorrekturAlle, in between the two element
        // actions of the same control.
        ActionAmazonVcsBuchungsdatenKorrekturAlleDurchfuehren = new CombinedSimpleAction(_vcsBuchungsdatenControl.ActionKorrekturAlle);
        _actionAmazonVcsBuchungsdatenManuellVerarbeiten = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionManuellVerarbeiten);
        _actionAmazonVcsBuchungsdatenAmazonUebersichtOeffnen = new CombinedElementAction<IList<VcsBuchungsdatenViewModel>>(_vcsBuchungsdatenControl.ActionAmazonUebersichtOeffnen);


        // The IDU upload control contributes five element wrappers and two simple wrappers. The
        // simple ones are stored in internal properties rather than in private fields.
        _actionAmazonIduBeleguploadAgain = new CombinedElementAction<IList<IduBeleguploadViewModel>>(_iduBeleguploadControl.ActionUploadAgain);
        _actionAmazonIduBeleguploadPrintAndUploadAgain = new CombinedElementAction<IList<IduBeleguploadViewModel>>(_iduBeleguploadControl.ActionPrintAndUploadAgain);
        _actionAmazonIduBeleguploadStartPrintingAusgewaehlteBackground = new CombinedElementAction<IList<IduBeleguploadViewModel>>(_iduBeleguploadControl.ActionStartPrintingAusgewaehlteBackground);
        _actionAmazonIduBeleguploadStartPrintingAusgewaehlteForeground = new CombinedElementAction<IList<IduBeleguploadViewModel>>(_iduBeleguploadControl.ActionStartPrintingAusgewaehlteForeground);
        // Reassigns the two IDU print-all properties from their initial SimpleAction values to
        // combined wrappers around the control's background and foreground print-all actions.
        ActionAmazonIduBeleguploadStartPrintingAllBackground = new CombinedSimpleAction(_iduBeleguploadControl.ActionStartPrintingAllBackground);
        ActionAmazonIduBeleguploadStartPrintingAllForeground = new CombinedSimpleAction(_iduBeleguploadControl.ActionStartPrintingAllForeground);
        _actionAmazonIduBeleguploadAmazonUebersichtOeffnen = new CombinedElementAction<IList<IduBeleguploadViewModel>>(_iduBeleguploadControl.ActionAmazonUebersichtOeffnen);

        // Same structure as the IDU block, applied to the VCS-lite upload control and
        // IList<VcsLiteBeleguploadViewModel>.
        _actionAmazonVcsLiteBeleguploadAgain = new CombinedElementAction<IList<VcsLiteBeleguploadViewModel>>(_vcsLiteBeleguploadControl.ActionUploadAgain);
        _actionAmazonVcsLiteBeleguploadPrintAndUploadAgain = new CombinedElementAction<IList<VcsLiteBeleguploadViewModel>>(_vcsLiteBeleguploadControl.ActionPrintAndUploadAgain);
        _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackground = new CombinedElementAction<IList<VcsLiteBeleguploadViewModel>>(_vcsLiteBeleguploadControl.ActionStartPrintingAusgewaehlteBackground);
        _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForeground = new CombinedElementAction<IList<VcsLiteBeleguploadViewModel>>(_vcsLiteBeleguploadControl.ActionStartPrintingAusgewaehlteForeground);
        // The last two property reassignments. After this line, all six internal ISimpleAction
        // properties refer to CombinedSimpleAction instances.
        ActionAmazonVcsLiteBeleguploadStartPrintingAllBackground = new CombinedSimpleAction(_vcsLiteBeleguploadControl.ActionStartPrintingAllBackground);
        ActionAmazonVcsLiteBeleguploadStartPrintingAllForeground = new CombinedSimpleAction(_vcsLiteBeleguploadControl.ActionStartPrintingAllForeground);
        _actionAmazonVcsLiteBeleguploadAmazonUebersichtOeffnen = new CombinedElementAction<IList<VcsLiteBeleguploadViewModel>>(_vcsLiteBeleguploadControl.ActionAmazonUebersichtOeffnen);

        #endregion
        
        // The per-channel setup runs after every combined action field and property has been
        // assigned, so any of them it reads already hold their final values.
        InitializeScx();
        InitializeAmazon();
        InitializeEbay();

        // Localization runs last, after all controls, bindings and actions have been created.
        InitializeLocalizations();
    }
}
