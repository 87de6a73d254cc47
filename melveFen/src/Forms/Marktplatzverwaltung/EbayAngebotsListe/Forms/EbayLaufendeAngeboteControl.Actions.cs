/*
 * Declares the commands of the running-offers list control and wires them to its footer buttons
 * and list view. Each element action reads the list view's selected offers, while the mass update
 * action takes no selection. The constructor calls InitializeFilters, then
 * InitializeLocalizations, which creates the buttons, then InitializeBindings, so every button
 * exists before it is bound. The internal properties expose the actions to other code.
 */
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using talteNor.Actions;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EbayFineState = prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums.EbayAngebotsFineState;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayLaufendeAngeboteControl
    {
        /// <summary>
        /// Anschauen and Bearbeiten are built with ForSingleArgument; Beenden, Loeschen, Laufzeit
        /// pruefen and the resend action are built with ForAtLeastOneArgument.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotAnschauen = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotBearbeiten = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngeboteBeenden = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();
        /// <summary>
        /// The extra condition holds when at least one selected offer has FineState Error; for
        /// example, three selected offers with one in Error pass, and three with none in Error do
        /// not.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngeboteErneutÜbertragen = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>(x => x.Any(a => a.StatusInfo.FineState == EbayFineState.Error));
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngeboteLoeschen = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionLaufzeitPruefen = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();
        private readonly SimpleAction _actionMassenupdate = new();
        /// <summary>
        /// Uses the same Error condition as the resend action, but paired with ForSingleArgument
        /// instead of ForAtLeastOneArgument.
        /// </summary>
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionFehleransicht = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>(item => item.Any(angebot => angebot.StatusInfo.FineState == EbayFineState.Error));

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionFehleransicht => _actionFehleransicht;
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotAnschauen => _actionAngebotAnschauen;
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteBeenden => _actionAngeboteBeenden;
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteLoeschen => _actionAngeboteLoeschen;

        /// <summary>
        /// Exposed only through the IElementAction interface, unlike the sibling properties, which
        /// return the concrete ElementAction.
        /// </summary>
        internal IElementAction<IList<EbayAngebotViewmodelBase>> ActionAngebotBearbeiten => _actionAngebotBearbeiten;

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionLaufzeitPruefen => _actionLaufzeitPruefen;

        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteErneutÜbertragen => _actionAngeboteErneutÜbertragen;

        internal SimpleAction ActionMassenupdate => _actionMassenupdate;

        /// <summary>
        /// Hides the base property with new and forwards get and set to base.Angebotsfehler; the
        /// attribute keeps the Windows Forms designer from writing its value into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new string? Angebotsfehler
        {
            get => base.Angebotsfehler;
            set => base.Angebotsfehler = value;
        }

        /// <summary>
        /// Registers four filter styles on the shared filter control; the marketing control
        /// registers only Angeboteinstellungen and Abrechnung.
        /// </summary>
        private void InitializeFilters()
        {
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Angeboteinstellungen);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.AngeboteinstellungenLoeschen);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Abrechnung);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Fehler);
        }

        /// <summary>
        /// Must run before InitializeBindings, which binds the button fields assigned here; the
        /// constructor keeps that order by calling this from InitializeLocalizations.
        /// </summary>
        private void InitializeButtons()
        {
            _buttonAnschauen = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayLaufendeAngeboteListeControl_Button_Anschauen, 100);
            _buttonBeenden = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayLaufendeAngeboteListeControl_Button_Beenden, 100);
            _buttonLoeschen = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
            _buttonBearbeiten = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Bearbeiten, 100);
            // string.Format fills the resource text's {0} placeholder with Environment.NewLine, so
            // the caption breaks onto a new line wherever the resource puts that placeholder.
            _buttonLaufzeitPruefen = GetButtonFooterControl().AddButton(string.Format(MarktplatzEbayResources.EbayLaufendeAngeboteListeControl_Button_Laufzeit_Pruefen, System.Environment.NewLine), 100);
            _buttonMassenupdate = GetButtonFooterControl().AddButton(string.Format(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Massenupdate, System.Environment.NewLine), 100);
            _buttonErneutÜbertragen = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Erneut_Uebertragen, 100);
            _buttonFehleransicht = GetButtonFooterControl().AddButton(MarktplatzEbayResources.EbayEinzustellendeAngeboteListeControl_Button_Fehleransich, 100);
        }

        /// <summary>
        /// Depends on every button field already being assigned by InitializeButtons; it runs once,
        /// at the end of the constructor.
        /// </summary>
        private void InitializeBindings()
        {
            // Editing from the list view and the Bearbeiten button share one action instance, so a
            // handler on ActionAngebotBearbeiten serves both.
            GetDataListView().EditCommand = _actionAngebotBearbeiten;

            _actionAngebotAnschauen.Element = TypedDataListView.SelectedItems;
            _actionAngebotAnschauen.Bind(_buttonAnschauen);

            _actionAngeboteBeenden.Element = TypedDataListView.SelectedItems;
            _actionAngeboteBeenden.Bind(_buttonBeenden);

            _actionAngeboteLoeschen.Element = TypedDataListView.SelectedItems;
            _actionAngeboteLoeschen.Bind(_buttonLoeschen);

            _actionAngebotBearbeiten.Element = TypedDataListView.SelectedItems;
            _actionAngebotBearbeiten.Bind(_buttonBearbeiten);

            _actionLaufzeitPruefen.Element = TypedDataListView.SelectedItems;
            _actionLaufzeitPruefen.Bind(_buttonLaufzeitPruefen);

            _actionAngeboteErneutÜbertragen.Element = TypedDataListView.SelectedItems;
            _actionAngeboteErneutÜbertragen.Bind(_buttonErneutÜbertragen);

            _actionFehleransicht.Element = TypedDataListView.SelectedItems;
            _actionFehleransicht.Bind(_buttonFehleransicht);

            // Mass update is a SimpleAction with no Element, so it is bound to its button without
            // any selection input.
            _actionMassenupdate.Bind(_buttonMassenupdate);
        }
    }
}
