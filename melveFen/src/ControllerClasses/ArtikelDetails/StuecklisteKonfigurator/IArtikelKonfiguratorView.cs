/*
 * View contract for assigning configuration groups to an item: it holds the assigned and the
 * available groups as lists, can be enabled or disabled, and raises events for assigning,
 * removing, moving up or down and opening group management, which a controller handles.
 */
using System;
using System.Collections.Generic;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.StuecklisteKonfigurator;
using prireTec.Collections;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal interface IArtikelKonfiguratorView
    {
        SimpleDeltaBindingList<ArtikelKonfigurationsGruppeColumnDefinition> ArtikelKonfigurationsgruppen { get; set; }
        IDeltaList<KonfigurationsGruppeColumnDefinition> VerfuegbareKonfigurationsgruppen { get; set; }

        void EnableDisableKonfigurator(bool enabled);

        event Action<IList<KonfigurationsGruppeColumnDefinition>> KonfigurationsGruppeZuweisen;
        event Action<IList<ArtikelKonfigurationsGruppeColumnDefinition>> ZuweisungEntfernen;
        event Action ShowKonfigurationsgruppenVerwaltung;

        event Action<ArtikelKonfigurationsGruppeColumnDefinition> MoveUp;
        event Action<ArtikelKonfigurationsGruppeColumnDefinition> MoveDown;
    }
}
