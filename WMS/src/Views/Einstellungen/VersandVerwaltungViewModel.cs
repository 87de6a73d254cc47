/*
 * Edits the shipping import/export settings held by the global shipping worker. Loading first
 * repairs nameless records, then turns each distinct record name into a group view model, and
 * builds one mapping per record that points to the group of the same name. Saving turns each
 * mapping back into a record, taking paths and name from its group. LoadImportExportSettings must
 * run before the other public methods, since they read the collections it fills. Renaming a group
 * raises RequestRefreshTabNames, and deleting a group detaches it from every mapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WMS.Core;
using WMS.Core.Controller;
using CYLATRO.Shared.Patterns.Observable;

namespace WMS.Views.Einstellungen
{
    public class VersandVerwaltungViewModel : ObservableObject
    {
        /// <summary>
        /// Supplies the numbers for generated "Neue Gruppe n" names. RepairData and CreateNewGroup
        /// share it, so new names continue after repaired ones.
        /// </summary>
        private int _groupCounter;
        /// <summary>
        /// LoadImportExportSettings writes this directly, so loading raises no PropertyChanged.
        /// </summary>
        private bool _sendungsdatenimportServiceAktiv;
        public event EventHandler RequestRefreshTabNames;

        public VersandVerwaltungViewModel()
        {
        }

        /// <summary>
        /// Groups are checked before mappings. Before loading, both collections are null, which
        /// counts as no changes.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                if (VersandVerwaltungImportViewModels != null && VersandVerwaltungImportViewModels.Any(u => u.HasChanges))
                    return true;
                if (VersandArtMappings != null)
                    return VersandArtMappings.Any(m => m.HasChanges);
                return false;
            }
        }

        public ObservableCollection<VersandVerwaltungImportViewModel> VersandVerwaltungImportViewModels { get; set; }
        public List<VersandArtExportZuordnungColumnDefinition> VersandArtMappings { get; set; }

        public bool SendungsdatenimportServiceAktiv
        {
            get { return _sendungsdatenimportServiceAktiv; }
            set
            {
                if (value.Equals(_sendungsdatenimportServiceAktiv)) return;
                _sendungsdatenimportServiceAktiv = value;
                RaisePropertyChanged(() => SendungsdatenimportServiceAktiv);
            }
        }

        public string ValidateMappings()
        {
            // Names are trimmed and lowercased before comparing, so "Gruppe A" and " gruppe a"
            // count as the same group.
            var hasNameCollisions = VersandVerwaltungImportViewModels
                .GroupBy(m => m.Name.Trim().ToLower())
                .Select(grp => grp.Count())
                .Any(v => v > 1);

            if (hasNameCollisions)
                return
                    "Es scheint 2x dieselbe Gruppe zu existieren. Bitte geben Sie den Import- / Exportgruppen eindeutige Bezeichnungen.";
            // An empty string means the names are valid, and any other value is the message to
            // show.
            return string.Empty;
        }

        public void LoadImportExportSettings()
        {
            var versandDaten = GlobalWMS.Instance.VersandWorker.lVersandDaten;
            // Groups must be loaded before mappings, because each mapping looks up its group by
            // name in the group collection.
            LoadImportExportGroups(versandDaten);
            LoadVersandArtMappings(versandDaten);
            _sendungsdatenimportServiceAktiv = GlobalWMS.Instance.VersandWorker.bisVersandWorker;
        }

        public void CreateNewGroup()
        {
            // The counter is increased before formatting, so with a counter of 3 the name is "Neue
            // Gruppe 4". The new group has no mapping until one is assigned to it.
            var viewModel = new VersandVerwaltungImportViewModel(new VersandDaten())
            {
                Name = string.Format("Neue Gruppe {0}", _groupCounter += 1)
            };
            viewModel.PropertyChanged += GroupViewModelOnPropertyChanged;
            viewModel.RequestDelete += GroupViewModelOnRequestDelete;
            VersandVerwaltungImportViewModels.Add(viewModel);
        }

        /// <summary>
        /// Nothing is saved when no worker exists. The record list is replaced with one record per
        /// mapping, so a group that no mapping points to yields no record.
        /// </summary>
        public void SaveSettings()
        {
            if (GlobalWMS.Instance.VersandWorker != null)
            {
                var newVersands = ComposeNewVersandSettings();
                GlobalWMS.Instance.VersandWorker.lVersandDaten = newVersands;
                GlobalWMS.Instance.VersandWorker.bisVersandWorker = SendungsdatenimportServiceAktiv;
                GlobalWMS.Instance.VersandWorker.speicherVersandInRegistry();
            }
        }

        protected virtual void OnRequestRefreshTabNames()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate.
            var handler = RequestRefreshTabNames;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #region private methods

        private void GroupViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // Only Name changes raise RequestRefreshTabNames, and other properties are
                // ignored.
                case "Name":
                    OnRequestRefreshTabNames();
                    break;
            }
        }

        private void GroupViewModelOnRequestDelete(object sender, EventArgs eventArgs)
        {
            var viewModel = sender as VersandVerwaltungImportViewModel;
            // Mappings that point to the deleted group are cleared to null, so on save they become
            // records with empty paths and name.
            VersandArtMappings.Where(m => m.VersandGruppe == viewModel)
                .ToList()
                .ForEach(u => u.VersandGruppe = null);
            viewModel.RequestDelete -= GroupViewModelOnRequestDelete;
            viewModel.PropertyChanged -= GroupViewModelOnPropertyChanged;
            VersandVerwaltungImportViewModels.Remove(viewModel);
        }

        private List<VersandDaten> ComposeNewVersandSettings()
        {
            // Each mapping keeps its Versandart. With no group, paths and name are empty strings,
            // and RepairData names such a record on the next load only if it has a path.
            return VersandArtMappings.Select(m => new VersandDaten(m.Versandart)
            {
                cExportPfad = m.VersandGruppe != null ? m.VersandGruppe.ExportPath : string.Empty,
                cImportPfad = m.VersandGruppe != null ? m.VersandGruppe.ImportPath : string.Empty,
                Name = m.VersandGruppe != null ? m.VersandGruppe.Name : string.Empty
            })
                .ToList();
        }

        private void LoadVersandArtMappings(IEnumerable<VersandDaten> versandDaten)
        {
            VersandArtMappings = new List<VersandArtExportZuordnungColumnDefinition>(versandDaten
                .Select(m => new VersandArtExportZuordnungColumnDefinition(m.Versandart, VersandVerwaltungImportViewModels
                    .FirstOrDefault(u => u.Name.Equals(m.Name, StringComparison.OrdinalIgnoreCase)), VersandVerwaltungImportViewModels)));
        }

        private void LoadImportExportGroups(List<VersandDaten> versandDaten)
        {
            // Repairing first gives nameless records that have paths a generated name, so they
            // become groups below.
            RepairData(versandDaten);
            VersandVerwaltungImportViewModels = new ObservableCollection<VersandVerwaltungImportViewModel>(
                versandDaten
                    .Where(v => !string.IsNullOrWhiteSpace(v.Name))
                    .GroupBy(vd => vd.Name)
                    .Select(data => new VersandVerwaltungImportViewModel(data.FirstOrDefault()))
                );
            if (!VersandVerwaltungImportViewModels.Any())
                CreateNewGroup();
            VersandVerwaltungImportViewModels.ToList().ForEach(m => m.RequestDelete += GroupViewModelOnRequestDelete);
            VersandVerwaltungImportViewModels.ToList()
                .ForEach(m => m.PropertyChanged += GroupViewModelOnPropertyChanged);
            // The counter continues from the group count or from the last number used by
            // RepairData, whichever is higher. With three groups and no repair, the next new
            // group is "Neue Gruppe 4".
            _groupCounter = Math.Max(_groupCounter, VersandVerwaltungImportViewModels.Count());
        }

        private void RepairData(List<VersandDaten> versandDaten)
        {
            // Only nameless records take part. They are grouped by the exact pair of export and
            // import path, in order of first appearance.
            var correctVersands = versandDaten.Where(data => string.IsNullOrWhiteSpace(data.Name))
                .GroupBy(m => new {m.cExportPfad, m.cImportPfad}).ToList();
            correctVersands.ToList().ForEach(correctData =>
            {
                var emptyData = versandDaten.Where(data => string.IsNullOrWhiteSpace(data.Name)
                    && data.cExportPfad == correctData.Key.cExportPfad
                    && data.cImportPfad == correctData.Key.cImportPfad);

                // Each pair takes the next number, even one whose paths are both blank. With a
                // counter of 0 and nameless pairs (X, Y) then ("", ""), the first is named "Neue
                // Gruppe 1" and the second uses up 2.
                _groupCounter++;

                // Records whose paths are both blank stay nameless and are left out of the groups.
                emptyData.Where(d => !string.IsNullOrWhiteSpace(d.cImportPfad) || !string.IsNullOrWhiteSpace(d.cExportPfad))
                    .ToList().ForEach(apply => {
                        apply.Name = string.Format("Neue Gruppe {0}", _groupCounter);
                    });
            });
        }

        #endregion
    }
}
