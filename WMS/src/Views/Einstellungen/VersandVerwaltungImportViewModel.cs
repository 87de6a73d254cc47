using System;
using CYLATRO.Shared.Patterns.Observable;
using WMS.Core.Controller;

namespace WMS.Views.Einstellungen
{
    /// <summary>
    /// One import/export group of the shipping settings: its name and its export and import folders, which the shipping
    /// methods assigned to it share. Its text is its name, as the assignment list shows and offers it.
    /// Written from its callers (VersandVerwaltungViewModel, VersandArtExportZuordnungColumnDefinition): no file holds it.
    /// </summary>
    public class VersandVerwaltungImportViewModel : ObservableObject
    {
        private string _name;
        private string _exportPath;
        private string _importPath;

        public event EventHandler RequestDelete;

        public VersandVerwaltungImportViewModel(VersandDaten versandDaten)
        {
            _name = versandDaten.Name ?? "";
            _exportPath = versandDaten.cExportPfad ?? "";
            _importPath = versandDaten.cImportPfad ?? "";
        }

        /// <summary>True once the name or a folder was changed.</summary>
        public bool HasChanges { get; private set; }

        public string Name
        {
            get { return _name; }
            set { if (Set(v => _name = v, _name, value ?? "")) HasChanges = true; }
        }

        public string ExportPath
        {
            get { return _exportPath; }
            set { if (Set(v => _exportPath = v, _exportPath, value ?? "")) HasChanges = true; }
        }

        public string ImportPath
        {
            get { return _importPath; }
            set { if (Set(v => _importPath = v, _importPath, value ?? "")) HasChanges = true; }
        }

        /// <summary>Asks the settings to remove the group (its shipping methods lose their group).</summary>
        public void Delete()
        {
            RequestDelete?.Invoke(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
