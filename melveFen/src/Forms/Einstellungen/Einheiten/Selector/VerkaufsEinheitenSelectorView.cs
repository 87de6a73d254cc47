/*
 * Binds the shared list control to the sales unit view model's rows and exposes its actions under
 * sales-unit names. Deleting asks one yes/no question for the whole selection and checks no unit
 * individually.
 */
using System.Collections.Generic;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec.classes.Models.Einheit;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    /// <summary>
    /// The sales units' list; a deleted unit's articles count as pieces afterwards, which the confirmation says.
    /// </summary>
    internal class VerkaufsEinheitenSelectorView : EinheitenSelectorView<IEinheit, VerkaufsEinheitenSelectorColumnDefinition>, IVerkaufsEinheitenSelectorView
    {
        private IVerkaufsEinheitSelectorViewModel _viewModel;

        public VerkaufsEinheitenSelectorView()
            : base(EinheitenVerwaltungRessources.VerkaufsEinheitenSelectorTabelle_SpaltenUeberschrift_Name,
                EinheitenVerwaltungRessources.VerkaufsEinheitenListe_InitializeLocalizations_ButtonAnlegen_Text,
                EinheitenVerwaltungRessources.VerkaufsEinheitenListe_InitializeLocalizations_ButtonLoeschen_Text)
        {
            Name = nameof(VerkaufsEinheitenSelectorView);
        }

        public IVerkaufsEinheitSelectorViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // A new view model rebinds the rows; null leaves the list empty.
                SetZeilen(value?.EinheitSelectorListViewItems);
            }
        }

        /// <summary>
        /// The base class fires this from its Anlegen button.
        /// </summary>
        public SimpleAction ActionRequestAddNewVerkaufsEinheit => ActionRequestAddNew;

        public cylatroAction<IEinheit> ActionDeleteVerkaufsEinheit => ActionDelete;

        /// <summary>
        /// Each row carries its unit, so the base class finds units through the row objects kept in
        /// each item's Tag.
        /// </summary>
        protected override IEinheit EinheitVon(VerkaufsEinheitenSelectorColumnDefinition zeile) => zeile.Einheit;

        protected override string NameVon(VerkaufsEinheitenSelectorColumnDefinition zeile) => zeile.Name;

        protected override bool LoeschenBestaetigt(IList<IEinheit> einheiten)
        {
            // The service is resolved at each confirmation, and only Yes lets
            // ActionDeleteVerkaufsEinheit fire with the selected units.
            return ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(
                       EinheitenVerwaltungRessources.VerkaufsEinheitenListe_ButtonLoeschen_Sicherheitsabfrage, EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift,
                       MessageBoxButton.YesNo, MessageBoxIcon.Question)
                   == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;
        }
    }
}
