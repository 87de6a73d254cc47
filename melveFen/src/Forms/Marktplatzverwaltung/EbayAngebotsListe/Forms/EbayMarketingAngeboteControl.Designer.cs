using talteNor.Actions;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using System.Collections.Generic;
using Button = System.Windows.Forms.Button;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayMarketingAngeboteControl : EbayAngebotsListeControlBase
    {
        private Button _buttonAnschauen = null!;
        private Button _buttonOeffnen = null!;
        private Button _buttonBearbeiten = null!;
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotAnschauen = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotOeffnen = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();
        private readonly ElementAction<IList<EbayAngebotViewmodelBase>> _actionAngebotBearbeiten = ActionFactory.ForSingleArgument<EbayAngebotViewmodelBase>();
        private readonly SimpleAction _actionGlobaleEinstellungen = new();
        private Button _buttonGlobaleEinstellungen = null!;

        internal EbayMarketingAngeboteControl()
        {
            RemoveAngebotsfehler();
            InitializeFilters();
            InitializeButtons();
            InitializeBindings();
        }

        private void InitializeFilters()
        {
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Angeboteinstellungen);
            GetEbayAngebotsListeFilterControl().AddFilterStyle(EbayAngebotsFilterStyle.Abrechnung);
        }

        private void InitializeButtons()
        {
            _buttonAnschauen = GetButtonFooterControl().AddButton("&Anschauen", 100);
            _buttonOeffnen = GetButtonFooterControl().AddButton("A&ngebot öffnen", 100);
            _buttonBearbeiten = GetButtonFooterControl().AddButton("&Bearbeiten", 100);
            _buttonGlobaleEinstellungen = GetButtonFooterControl().AddButton("&Globale Einstellung", 100);
        }

        private void InitializeBindings()
        {
            GetDataListView().EditCommand = _actionAngebotBearbeiten;

            _actionAngebotAnschauen.Element = TypedDataListView.SelectedItems;
            _actionAngebotAnschauen.Bind(_buttonAnschauen);

            _actionAngebotOeffnen.Element = TypedDataListView.SelectedItems;
            _actionAngebotOeffnen.Bind(_buttonOeffnen);

            _actionAngebotBearbeiten.Element = TypedDataListView.SelectedItems;
            _actionAngebotBearbeiten.Bind(_buttonBearbeiten);

            _actionGlobaleEinstellungen.Bind(_buttonGlobaleEinstellungen);
        }
    }
}
