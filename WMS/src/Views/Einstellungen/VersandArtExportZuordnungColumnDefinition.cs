/*
 * Provides one list-view row that pairs a shipping method with an import/export group and exposes
 * three attribute-defined columns: a status icon, the method's name and the editable group. The
 * row holds the full group collection it was given. When the group column is edited, BeforeEdit
 * offers that collection minus the current group. Only assignments through the group column set
 * HasChanges.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.solsaTec;
using mellaRel.Properties;
using CYLATRO.Shared.Patterns.Observable;

namespace WMS.Views.Einstellungen
{
    public class VersandArtExportZuordnungColumnDefinition : ObservableObject, IListViewCustomEditing
    {
        #region Fields

        /// <summary>
        /// Shared by the column attribute and the check in BeforeEdit, so the restricted edit mode
        /// depends on both using this exact text.
        /// </summary>
        private const string ExportGruppeColumnName = "Versanddatenimport- / Versanddatenexport-Gruppe";

        private readonly ObservableCollection<VersandVerwaltungImportViewModel> _versandGruppen;

        /// <summary>
        /// Stays null until BeforeEdit runs on a row without a group, so ExportGruppeName returns
        /// null before that.
        /// </summary>
        private VersandVerwaltungImportViewModel _platzhalter;

        #endregion

        #region Constructors and Destructors

        public VersandArtExportZuordnungColumnDefinition(cylatroVersandart versandart,
            VersandVerwaltungImportViewModel versandGruppenViewModel,
            ObservableCollection
                <VersandVerwaltungImportViewModel> versandGruppen)
        {
            Versandart = versandart;
            _versandGruppen = versandGruppen;

            VersandGruppe = versandGruppenViewModel;

            // The constructor assigns VersandGruppe directly rather than through ExportGruppeName,
            // so a freshly loaded row counts as unchanged.
            HasChanges = false;
        }

        #endregion

        #region Public Properties

        public bool HasChanges { get; set; }

        public cylatroVersandart Versandart { get; private set; }

        public VersandVerwaltungImportViewModel VersandGruppe { get; set; }

        [ListViewColumn("", IsEditable = false, Width = 20, MaximumWidth = 20, MinimumWidth = 20, DisplayIndex = 0,
             FillsFreeSpace = false)]
        public byte[] Warning
        {
            get
            {
                // No group assigned shows the attention icon; any assigned group shows the
                // accepted icon.
                return VersandGruppe == null
                    ? ImageToByte(Resources.task_attention)
                    : ImageToByte(Resources.task_accepted);
            }
        }

        [ListViewColumn("Versandart", IsEditable = false, DisplayIndex = 1, FillsFreeSpace = false)]
        public string VersandartName
        {
            get
            {
                return Versandart.cName;
            }
        }

        [ListViewColumn(ExportGruppeColumnName, IsEditable = true, DisplayIndex = 2, FillsFreeSpace = true)]
        public VersandVerwaltungImportViewModel ExportGruppeName
        {
            get
            {
                // With no group assigned, this shows the placeholder if BeforeEdit has created
                // one, otherwise null.
                return VersandGruppe ?? _platzhalter;
            }
            set
            {
                VersandGruppe = value;
                // Set on every assignment, even when the chosen group equals the current one.
                HasChanges = true;
            }
        }

        #endregion

        #region Public Methods and Operators

        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName == ExportGruppeColumnName)
            {
                // Except uses the view models' default equality. For example, with groups A, B and
                // C and B assigned, the editor offers A and C; with nothing assigned, it offers
                // all three.
                IEnumerable<VersandVerwaltungImportViewModel> filteredValues = VersandGruppe != null ? _versandGruppen.Except(new[] { VersandGruppe }) : _versandGruppen;
                if(VersandGruppe == null)
                {
                    // The placeholder is only displayed; the row stays unassigned until a group is chosen.
                    _platzhalter = new VersandVerwaltungImportViewModel(new WMS.Core.Controller.VersandDaten{Name = "Bitte wählen"});
                }
                // The editor accepts only values from this list.
                args.EditMode = new RestrictedValuesEditMode(filteredValues);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// ImageConverter turns the image into a byte array, the form the icon column's property
        /// returns.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            var converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        #endregion
    }
}
