/*
 * Defines when each context action of the order list is enabled, and builds the control with an
 * embedded query tab container. Each ElementAction field combines an ActionFactory selection-count
 * rule (single, at least one, at least two, or any) with a predicate over the selected order or
 * position view models. Most predicates reject pending orders, and many also reject faulty ones,
 * so one such order disables the action for the whole selection. The constructor runs component,
 * localization, binding, hold, priority and colour setup first. It then resolves, configures and
 * initializes the query container controller, hosts its content view model, and closes the
 * controller when the handle is destroyed.
 */
using talteNor.Actions;
using privaNix;
using talteNorWPF;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;
using melveFen.WawiKern;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.Workflows.Core.Contracts;
using melveFen.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms
{
    public partial class AuftragslisteControl : cylatroUserControl
    {
        /// <summary>
        /// No predicate is given, so only the count rule applies: any non-empty selection enables
        /// it, including pending or faulty orders.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragEckdatenBerechnen = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>();
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragDisablePendingContextMenue = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        /// <summary>
        /// Unlike the line above, this rule allows exactly one order, and that order must not be
        /// pending.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragAlleNachrichten = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));

        /// <summary>
        /// At least one selected order must either have no hold reason (kRueckhalteGrund &lt;= 0)
        /// or a hold reason that does not block the purchasing list. The &lt;= 0 check
        /// short-circuits, so cylatroRueckhaltegrund is only constructed for positive keys. A
        /// single faulty or pending order disables the action for the whole selection.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragAufEinkaufslisteSetzen = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(
            items => items.Any(a => a.kRueckhalteGrund <= 0 || !new cylatroRueckhaltegrund(a.kRueckhalteGrund).IstEinkaufslisteGesperrt) && !items.Any(i => i.IstFehlerhaft || i.IstPending));

        /// <summary>
        /// A method group used in a field initializer cannot refer to instance members, so
        /// CanAuftragAusliefern must be static and can only judge the selection itself.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragAusliefern = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(CanAuftragAusliefern);
        /// <summary>
        /// There is no predicate, so editing stays enabled for a single pending, faulty or
        /// read-only order.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragBearbeiten = ActionFactory.ForSingleArgument<AuftragViewModel>();
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragBearbeiterWechseln = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        /// <summary>
        /// The address-editing actions also reject read-only orders, while the address-copying
        /// actions further down reject only pending ones.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungsadresseBearbeiten = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending || i.IstReadOnly));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragLieferadresseBearbeiten = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending || i.IstReadOnly));
        /// <summary>
        /// The three duplicate actions share one rule: a single order that is neither faulty nor
        /// pending.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragDuplizierenAlsAngebot = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragDuplizierenAlsAuftrag = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragDuplizierenAlsAbonnement = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragKundenstatistik = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        /// <summary>
        /// nPlattform is cast to PlattformTyp and looked up in AlleAmazonPlattformen. Since exactly
        /// one order is allowed, Any only tests that order.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragImSellerCentralÖffnen = ActionFactory.ForSingleArgument<AuftragViewModel>(items => items.Any(o => cylatroPlattform.AlleAmazonPlattformen.Contains((cylatroPlattform.PlattformTyp)o.nPlattform)) && !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragLieferadresseKopieren = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragLöschen = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragNachrichtSenden = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        /// <summary>
        /// One closable order is enough. For example, a selection of three with one closable and
        /// two non-closable (none faulty or pending) enables the action.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragOhneVersandAbschließen = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => items.Any(x => x.IstAbschließbar) && !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragSplittenOhneVersandposition = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragSplittenMitVersandposition = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragSplittenManuell = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        /// <summary>
        /// All requires every selected order to have an invoice status other than Erstellt, so one
        /// already-invoiced order disables the action. This variant allows one order, while the
        /// next three allow several.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungErstellenMitVorschau = ActionFactory.ForSingleArgument<AuftragViewModel>(items => items.All(item => item.RechnungStatus != RechnungStatus.Erstellt) && !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungErstellenOhneAusgabe = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => items.All(item => item.RechnungStatus != RechnungStatus.Erstellt) && !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungErstellenMitAusgabe = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => items.All(item => item.RechnungStatus != RechnungStatus.Erstellt) && !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => items.All(item => item.RechnungStatus != RechnungStatus.Erstellt) && !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragRechnungsadresseKopieren = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragStornieren = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragStornierenAusgangszahlung = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragStornoRückgängig = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragVersandinfo = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        /// <summary>
        /// At least one order must have an external invoice, be read-only and belong to an Amazon
        /// platform. Pending orders still disable the whole selection.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragZurRechnungsErstellungFreigeben = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => items.Any(a => a.IstExterneRechnung && a.IstReadOnly && cylatroPlattform.IstAmazonPlattform(a.nPlattform)) && !items.Any(i => i.IstPending));
        /// <summary>
        /// IsWmsAktiv is read inside a field-initializer lambda, so it must be static. It is
        /// evaluated each time the predicate runs, not once at construction. The parameter named
        /// item is the whole selection list.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragWMSSperren = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(item => IsWmsAktiv && !item.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragWMSTeilliefern = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(item => IsWmsAktiv && !item.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragWMSVorkommissionieren = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(item => IsWmsAktiv && !item.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragWiederkehrenderAuftrag = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        /// <summary>
        /// This action takes WorkflowItems rather than a list of orders and has no predicate
        /// attached.
        /// </summary>
        private readonly ElementAction<WorkflowItems> _actionAuftragWorkflowAusfuehren = ActionFactory.Create<WorkflowItems>();
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragZahlungSetzen = ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        /// <summary>
        /// Merging needs a selection of at least two orders, none of them faulty or pending.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragZusammenfassen = ActionFactory.ForAtLeastTwoArguments<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));
        private readonly ElementAction<IList<AuftragViewModel>> _actionAuftragGutscheineErneutAusgeben = ActionFactory.ForSingleArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));
        /// <summary>
        /// No predicate is given, so this action places no condition on the selected orders
        /// themselves.
        /// </summary>
        private readonly ElementAction<IList<AuftragViewModel>> _actionAufträgeSelectionChanged = ActionFactory.ForAnyArguments<AuftragViewModel>();

        /// <summary>
        /// Every selected position must reference an article (kArtikel &gt; 0), and none may belong
        /// to a faulty order. Pending orders are not checked at the position level.
        /// </summary>
        private readonly ElementAction<IList<AuftragspositionViewModel>> _actionPositionArtikelAufEinkaufsliste = ActionFactory.ForAtLeastOneArgument<AuftragspositionViewModel>(
            items => items.All(artikel => artikel.kArtikel > 0) && !items.Any(i => i.AuftragIstFehlerhaft));

        /// <summary>
        /// Only one position may be selected, and it must carry an article key. A text line with
        /// kArtikel 0 leaves the action disabled.
        /// </summary>
        private readonly ElementAction<IList<AuftragspositionViewModel>> _actionPositionArtikelÖffnen = ActionFactory.ForSingleArgument<AuftragspositionViewModel>(
            items => items.All(artikel => artikel.kArtikel > 0));

        /// <summary>
        /// Only key 0 disables returns editing. Negative keys pass this predicate.
        /// </summary>
        private readonly ElementAction<int> _actionRetoureBearbeiten = ActionFactory.Create<int>(key => key != 0);

        private TypedDataListView<AuftragViewModel> _dlvAuftraege;
        private TypedDataTreeView<AuftragspositionViewModel> _dlvPositionen;
        /// <summary>
        /// Assigned once in the constructor and closed when the control's handle is destroyed.
        /// </summary>
        private readonly IQueryTabContainerController _containerController;

        /// <summary>
        /// These three actions are constructed directly rather than through ActionFactory, so no
        /// count rule or predicate is attached here.
        /// </summary>
        public ElementAction<AuftragZurückhaltenAction> ActionAufträgeZurückhalten { get; } = new ElementAction<AuftragZurückhaltenAction>();
        public ElementAction<AuftragPrioritaetAction> ActionAufträgePrioritaet { get; } = new ElementAction<AuftragPrioritaetAction>();
        public ElementAction<AuftragFarbeÄndernAction> ActionAuftragFarbeÄndern { get; } = new ElementAction<AuftragFarbeÄndernAction>();

        /// <summary>
        /// The first function maps the selection to a customer key. The second enables the action
        /// only for keys above 0. For example, selecting two orders yields -1, and a single order
        /// with kKunde 0 yields 0; both leave the action disabled.
        /// </summary>
        public ElementAction<IList<AuftragViewModel>, int> ActionAuftragKundeÖffnen { get; } =
            ActionFactory.Create<IList<AuftragViewModel>, int>(
                orders =>
                {
                    // The property pattern also fails on a null list, so null, empty and
                    // multi-order selections all take the -1 path. A single pending order does
                    // too.
                    if (orders is not { Count: 1 } || !orders.All(i => !i.IstPending))
                    {
                        return -1;
                    }

                    // Reached only with exactly one non-pending order, so First cannot throw here.
                    return orders.First().kKunde;
                }, customerId => customerId > 0);

        /// <summary>
        /// Public actions like this one are exposed as properties, unlike the private fields above,
        /// but they use the same factory rules.
        /// </summary>
        public ElementAction<IList<AuftragViewModel>> ActionAuftragRetoureErstellen { get; } = ActionFactory.ForSingleArgument<AuftragViewModel>(items =>
            !items.Any(i => i.IstFehlerhaft || i.IstPending));

        public ElementAction<IList<AuftragViewModel>> ActionAuftragsmengeAufEinkaufslisteSetzen { get; } =
            ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));

        public ElementAction<IList<AuftragViewModel>> ActionOffeneAuftragsmengeAufEinkaufsliste { get; } =
            ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstFehlerhaft || i.IstPending));

        /// <summary>
        /// Refreshing tax keys rejects only pending orders; faulty orders are still allowed.
        /// </summary>
        public ElementAction<IList<AuftragViewModel>> ActionAuftragSteuerschluesselAktualisieren { get; } =
            ActionFactory.ForAtLeastOneArgument<AuftragViewModel>(items => !items.Any(i => i.IstPending));

        public SimpleAction ActionSofortauftragAnlegen { get; } = new SimpleAction();

        /// <summary>
        /// Field initializers run before the constructor body, so the standard currency mapping is
        /// read once per control instance. It is taken from the first currency flagged as standard.
        /// </summary>
        private readonly string standardwährung = cylatroWaehrungList.FindByStandard(true).FirstOrEmpty().cEAMapping;
        /// <summary>
        /// The setup calls run in a fixed order before the query container is created. The
        /// container's hosting control is filled last, after it is initialized.
        /// </summary>
        public AuftragslisteControl()
        {
            // Must run first so that designer-created controls, such as elementHostCustomerSql
            // used at the end, exist before later steps touch them.
            this.InitializeComponent();
            Localization();
            InitializeBindings();
            InitializeZurueckhalten();
            InitializePrioritaet();
            InitializeFarbe();

            // Container für die neue SQL-Suche hier initialisieren.
            this._containerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            // The order context is set before Initialize, so the container is initialized for
            // order queries.
            this._containerController.SetKontext(CustomerQueryContext.Order);
            this._containerController.Initialize();

            // Ties the controller's lifetime to the control's window handle. Closing happens when
            // the handle is destroyed, not when the object is collected.
            this.HandleDestroyed += (_, _) =>
            {
                this._containerController.Close();
            };

            // The WPF content control is created with the DevExpress theme. Both Content and
            // DataContext are set to the same view model, so bindings inside the view resolve
            // against it.
            var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            contentControl.Content = this._containerController.ContentViewModel;
            contentControl.DataContext = this._containerController.ContentViewModel;
            // Hosting the WPF control in the element host is the last step, so the view model is
            // already initialized when it becomes visible.
            this.elementHostCustomerSql.Child = contentControl;
        }
    }
}
