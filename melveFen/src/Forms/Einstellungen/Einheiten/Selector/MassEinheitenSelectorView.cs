/*
 * Binds the shared list control to the measuring unit view model's rows and exposes the base
 * class's actions under measuring-unit names. Its delete confirmation refuses any selection that
 * contains a unit given with the database and shows a warning instead of the question.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec.classes.Models.Einheit.Mass;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// The measuring units' list; a unit given with the database is not deleted, which a message says.
    /// </summary>
    internal class MassEinheitenSelectorView : EinheitenSelectorView<IMassEinheit, MassEinheitenSelectorColumnDefinition>, IMassEinheitenSelectorView
    {
        private IMassEinheitenSelectorViewModel _viewModel;

        public MassEinheitenSelectorView()
            : base(EinheitenVerwaltungRessources.MassEinheitenSelectorTabelle_SpaltenUeberschrift_Name,
                EinheitenVerwaltungRessources.MassEinheitenSelector_InitializeLocalization_ButtonAnlegen_Text,
                EinheitenVerwaltungRessources.MassEinheitenSelector_InitializeLocalization_ButtonLoeschen_Text)
        {
            Name = nameof(MassEinheitenSelectorView);
        }

        public IMassEinheitenSelectorViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Setting the view model rebinds the list to its rows; null clears the list.
                SetZeilen(value?.EinheitSelectorListViewItems);
            }
        }

        public SimpleAction ActionRequestAddNewMassEinheit => ActionRequestAddNew;

        public cylatroAction<IMassEinheit> ActionDeleteMassEinheit => ActionDelete;

        protected override IMassEinheit EinheitVon(MassEinheitenSelectorColumnDefinition zeile) => zeile.Einheit;

        protected override string NameVon(MassEinheitenSelectorColumnDefinition zeile) => zeile.Name;

        protected override bool LoeschenBestaetigt(IList<IMassEinheit> einheiten)
        {
            // The message service is resolved again at each confirmation.
            var meldungen = ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();
            // One such unit blocks the whole selection, so none of the selected units is deleted.
            // Only units that are MassEinheit instances are checked for IstVorgegeben.
            if (einheiten.OfType<MassEinheit>().Any(e => e.IstVorgegeben))
            {
                meldungen.ShowMessage(EinheitenVerwaltungRessources.MassEinheitenSelector_ButtonLoeschenClick_MessageBox_VorgegebeneNichtLoeschen,
                    EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Otherwise the deletion goes ahead only when the answer is Yes.
            return meldungen.ShowMessage(EinheitenVerwaltungRessources.MassEinheitenSelector_ButtonLoeschenClick_MessageBox_Sicherheitsabfrage,
                       EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                   == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;
        }
    }
}
