/*
 * Wraps one Vlg3Duplicate as a list-view row. Name and VorhandenAls read the names of its Quelle
 * and Ziel. Ersetzen reads and writes the flag on the wrapped duplicate itself, so ticking it in
 * the list changes the shared duplicate object directly.
 */
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>A building block or attachment of a template file that the database holds already, and whether the import replaces it.</summary>
    public sealed class VorlagenVerwaltungVlg3DuplicateModel : NotificationObject
    {
        private readonly Vlg3Duplicate _duplicate;

        public VorlagenVerwaltungVlg3DuplicateModel(Vlg3Duplicate duplicate)
        {
            _duplicate = duplicate;
        }

        [ListViewColumn("Name", Visibility = ListViewColumnVisibility.Always, FillsFreeSpace = true)]
        public string Name => _duplicate.Quelle.Name;

        [ListViewColumn("Vorhanden als")]
        public string VorhandenAls => _duplicate.Ziel.Name;

        [ListViewColumn("Ersetzen")]
        public bool Ersetzen
        {
            get => _duplicate.Ersetzen;
            set
            {
                _duplicate.Ersetzen = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyChanged();
            }
        }
    }
}
