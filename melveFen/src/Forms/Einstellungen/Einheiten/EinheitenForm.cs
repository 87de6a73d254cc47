/*
 * Builds the whole layout in code: a split view with the unit list and its add and delete buttons
 * on the left and the details control on the right, above an OK/Cancel footer. A list view binder
 * ties the list view to the bound units, makes only the name column editable in place, and carries
 * the add and delete actions, which are also bound to the two buttons. Whenever the selection or
 * the bound list changes, ZeigeDetails points the details control at the selected unit.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Einstellungen.Einheiten;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    /// <summary>
    /// The unit management dialog that <see cref="Classes.Einstellungen.Einheiten.Einheiten"/> shows: the units (their
    /// names edited in the list), buttons to add and delete them, and the selected unit's names per language
    /// (<see cref="EinheitenDetails"/>). OK hands the list back to the controller, which saves it.
    /// </summary>
    public class EinheitenForm : talteNor.cylatroForm.cylatroForm
    {
        private readonly cylatroListViewEx _lvEinheiten;
        private readonly cylatroListViewExBinder<cylatroEinheit> _oBinder;
        private readonly EinheitenDetails _oDetails;

        public EinheitenForm()
        {
            Text = EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift;
            Size = new System.Drawing.Size(760, 460);

            // HideSelection false keeps the selected row highlighted while focus is in the details
            // pane.
            _lvEinheiten = new cylatroListViewEx { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = "lvEinheiten" };
            var btnHinzufuegen = new Button { Text = EinheitenVerwaltungRessources.VerkaufsEinheitenListe_InitializeLocalizations_ButtonAnlegen_Text, AutoSize = true, Name = "btnHinzufuegen" };
            var btnLoeschen = new Button { Text = EinheitenVerwaltungRessources.VerkaufsEinheitenListe_InitializeLocalizations_ButtonLoeschen_Text, AutoSize = true, Name = "btnLoeschen" };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.Add(btnHinzufuegen);
            pnlButtons.Controls.Add(btnLoeschen);
            var grpEinheiten = new GroupBox { Text = EinheitenVerwaltungRessources.InitializeLocalizations_GroupBoxVerkaufseinheitenAuswaehlen_Ueberschrift, Dock = DockStyle.Fill };
            grpEinheiten.Controls.Add(_lvEinheiten);
            // The button panel is added after the list view, so WinForms docks it to the bottom
            // first and the list view fills the remaining space.
            grpEinheiten.Controls.Add(pnlButtons);

            _oDetails = new EinheitenDetails { Dock = DockStyle.Fill, Name = "einheitenDetails" };
            var oSplit = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 360 };
            oSplit.Panel1.Controls.Add(grpEinheiten);
            oSplit.Panel2.Controls.Add(_oDetails);

            var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
            // AssignToForm runs on the footer before it is added to the form's controls and
            // exposed through DialogFooter.
            oFooter.AssignToForm(this);
            DialogFooter = oFooter;

            Controls.Add(oSplit);
            // The footer is added after the split container, so it docks to the bottom first and
            // the split container fills the rest.
            Controls.Add(oFooter);

            _oBinder = new cylatroListViewExBinder<cylatroEinheit>(_lvEinheiten);
            // Only the name column is shown, through SelectHeaders, and its cells are edited in
            // place in a text box.
            _oBinder.AvailableHeaders[nameof(cylatroEinheit.cName)].EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            _oBinder.SelectHeaders(nameof(cylatroEinheit.cName));
            _oBinder.SelectedItems.Changed += (sender, e) => ZeigeDetails();

            EinheitAddAction = cylatroActionFactory.Add<cylatroEinheit>();
            EinheitDeleteAction = cylatroActionFactory.ForAtLeastOneArgument<cylatroEinheit>();
            // The binder receives both actions, and each is also bound to its button, so the
            // buttons run the same actions the binder handles.
            _oBinder.BindAction(EinheitAddAction, EinheitDeleteAction);
            EinheitAddAction.Bind(btnHinzufuegen);
            EinheitDeleteAction.Bind(btnLoeschen);
        }

        /// <summary>Adds a unit to the list.</summary>
        public cylatroAction<cylatroEinheit> EinheitAddAction { get; }

        /// <summary>Deletes the selected units from the list.</summary>
        public cylatroAction<cylatroEinheit> EinheitDeleteAction { get; }

        /// <summary>The footer with OK and Cancel.</summary>
        public cylatroDialogFooter DialogFooter { get; }

        /// <summary>The units the dialog edits.</summary>
        public BindingList<cylatroEinheit> DataSource
        {
            get { return _oBinder.DataSource; }
            set
            {
                _oBinder.DataSource = value;
                // The details are refreshed for the new list's selected item, which is null when
                // nothing is selected.
                ZeigeDetails();
            }
        }

        /// <summary>The unit selected in the list; its names per language are shown beside it.</summary>
        public cylatroEinheit SelectedEinheit
        {
            get { return _oBinder.SelectedItem; }
        }

        private void ZeigeDetails()
        {
            cylatroEinheit oEinheit = _oBinder.SelectedItem;
            // With nothing selected, both detail sources become null. Otherwise the header part
            // wraps the unit in an EinheitenSprachenListeMitStandard, and the list part shows the
            // unit's own Sprachen collection.
            _oDetails.EinheitDataSource = oEinheit == null ? null : new EinheitenSprachenListeMitStandard(oEinheit);
            _oDetails.DataSourceListView = oEinheit?.Sprachen;
        }
    }
}
