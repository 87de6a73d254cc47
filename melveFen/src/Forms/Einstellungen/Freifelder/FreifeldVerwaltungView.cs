/*
 * Binds a WinForms dialog to the custom-field view models: the browser's PropertyChanged events
 * redraw the area and field list and refill the editor, and the controls' events write user
 * changes back into the selected field. The _bZeige flag is set while the view itself fills the
 * controls, so the change events those assignments raise neither write into the model nor move the
 * browser's selection. Value-list edits go through the editor view model, which copies the whole
 * list into its current field. OK first validates through the view model and only then raises
 * SaveRequested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using lormeDor;
using privaNix;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;
using prireTec.classes.solsaTec;
using melveFen.Models.MVCModels.Einstellungen.Freifelder;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Der Dialog der eigenen Felder, den <see cref="FreifeldVerwaltungController"/> zeigt: links der Bereich und seine
    /// Felder (anlegen, löschen, verschieben), rechts das gewählte Feld (Name, Gruppe, Feldtyp, Ausgabeweg, Werteliste) und
    /// bei Artikeln die Warengruppen, für deren Artikel es gilt. OK prüft die Namen und meldet das Speichern an den
    /// Controller (<see cref="SaveRequested"/>).
    /// </summary>
    public sealed class FreifeldVerwaltungView : talteNor.cylatroForm.cylatroForm, IFreifeldVerwaltungView
    {
        private readonly ComboBox _cbBereich;
        private readonly ListBox _lbFelder;
        private readonly TextBox _txtName;
        private readonly TextBox _txtGruppe;
        private readonly ComboBox _cbFeldtyp;
        private readonly ComboBox _cbAusgabeweg;
        private readonly ListBox _lbWerte;
        private readonly TextBox _txtWert;
        private readonly GroupBox _grpWarengruppen;
        private readonly WarengruppenView _warengruppenView;
        private readonly Panel _pnlEditor;
        /// <summary>
        /// Shows the name validation error next to the name box; an empty message clears it.
        /// </summary>
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private IFreifeldVerwaltungViewModel _viewModel;
        /// <summary>
        /// True while the view fills controls from the view models; every selection and text
        /// handler that writes to the model returns early while it is set.
        /// </summary>
        private bool _bZeige;

        /// <summary>
        /// Raised only after the view model's validation found nothing; an exception from a handler
        /// is shown and keeps the dialog open.
        /// </summary>
        public event EventHandler? SaveRequested;

        public FreifeldVerwaltungView()
        {
            Text = "Eigene Felder";
            Size = new System.Drawing.Size(860, 560);

            _cbBereich = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbBereich", DisplayMember = "Key" };
            _lbFelder = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, FormattingEnabled = true, Name = "lbFelder" };
            // Shows each field by its FreifeldName instead of its ToString.
            _lbFelder.Format += (sender, e) => e.Value = ((IFreifeld)e.ListItem).FreifeldName;
            var pnlFeldButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // A new field gets the first offered field type; with none offered the browser
            // receives null.
            pnlFeldButtons.Controls.Add(Knopf("btnNeu", "Neu", (s, e) => Browser.CreateAndAddNewFreifeld(ViewModel.FreifeldEditorViewModel.SelectableFeldTypen.FirstOrDefault())));
            // Delete and the two move buttons act only on the single selected field and do nothing
            // when none is selected.
            pnlFeldButtons.Controls.Add(Knopf("btnLoeschen", "Löschen", (s, e) => { if (Browser.SelectedFreifeld != null) Browser.DeleteFreifelder(new[] { Browser.SelectedFreifeld }); }));
            pnlFeldButtons.Controls.Add(Knopf("btnHoch", "Nach oben", (s, e) => { if (Browser.SelectedFreifeld != null) Browser.IncreaseSort(Browser.SelectedFreifeld); }));
            pnlFeldButtons.Controls.Add(Knopf("btnRunter", "Nach unten", (s, e) => { if (Browser.SelectedFreifeld != null) Browser.DecreaseSort(Browser.SelectedFreifeld); }));
            var grpFelder = new GroupBox { Text = "Bereich und Felder", Dock = DockStyle.Fill };
            grpFelder.Controls.Add(_lbFelder);
            grpFelder.Controls.Add(pnlFeldButtons);
            // The list is added first so it fills what the bottom buttons and the top combo box
            // leave, as later docked controls claim their edges first.
            grpFelder.Controls.Add(_cbBereich);

            _txtName = new TextBox { Name = "txtName", Width = 260 };
            _txtGruppe = new TextBox { Name = "txtGruppe", Width = 260 };
            _cbFeldtyp = new ComboBox { Name = "cbFeldtyp", Width = 260, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            _cbAusgabeweg = new ComboBox { Name = "cbAusgabeweg", Width = 260, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Key" };
            _lbWerte = new ListBox { Name = "lbWerte", Width = 260, Height = 90, IntegralHeight = false };
            _txtWert = new TextBox { Name = "txtWert", Width = 260 };
            var pnlWertButtons = new FlowLayoutPanel { AutoSize = true };
            // The value is added exactly as typed, an empty text included.
            pnlWertButtons.Controls.Add(Knopf("btnWertHinzufuegen", "Wert hinzufügen", (s, e) => AendereWerte(w => w.Add(new FreifeldWertlistColumnDefinition(_txtWert.Text)))));
            pnlWertButtons.Controls.Add(Knopf("btnWertLoeschen", "Wert löschen", (s, e) =>
                AendereWerte(w => { if (_lbWerte.SelectedItem is FreifeldWertlistColumnDefinition wert) w.Remove(wert); })));
            var tblEditor = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            Zeile(tblEditor, "Name", _txtName);
            Zeile(tblEditor, "Gruppe", _txtGruppe);
            Zeile(tblEditor, "Feldtyp", _cbFeldtyp);
            Zeile(tblEditor, "Ausgabeweg", _cbAusgabeweg);
            Zeile(tblEditor, "Werteliste", _lbWerte);
            Zeile(tblEditor, "", _txtWert);
            Zeile(tblEditor, "", pnlWertButtons);
            _warengruppenView = new WarengruppenView { Dock = DockStyle.Fill, Name = "warengruppenView" };
            _grpWarengruppen = new GroupBox { Text = "Sichtbar für Artikel der Warengruppen", Dock = DockStyle.Fill };
            _grpWarengruppen.Controls.Add(_warengruppenView);
            _pnlEditor = new Panel { Dock = DockStyle.Fill };
            _pnlEditor.Controls.Add(_grpWarengruppen);
            _pnlEditor.Controls.Add(tblEditor);

            var oSplit = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 320 };
            oSplit.Panel1.Controls.Add(grpFelder);
            oSplit.Panel2.Controls.Add(_pnlEditor);

            var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
            oFooter.AssignToForm(this);
            oFooter.ClickedOK += OnOkClicked;
            DialogFooter = oFooter;

            Controls.Add(oSplit);
            Controls.Add(oFooter);

            _cbBereich.SelectedIndexChanged += (s, e) =>
            {
                // Changing the area sets the browser's type, whose change notification then
                // redraws list and editor through ZeigeBereich.
                if (!_bZeige && _cbBereich.SelectedItem is KeyValuePair<string, cylatroAttributBase.Bezugstyp> bereich)
                    Browser.CurrentSelectedBezugsTyp = bereich.Value;
            };
            _lbFelder.SelectedIndexChanged += (s, e) =>
            {
                if (!_bZeige)
                    Browser.SelectedFreifeld = _lbFelder.SelectedItem as IFreifeld;
            };
            _txtName.TextChanged += (s, e) => AendereFeld(f =>
            {
                // Checks the name against the other fields of the shown area, leaving the field
                // itself out so keeping its own name is no clash; an invalid name stays in the box
                // with its error mark but is not written to the field.
                string cFehler = new FreifeldNameValidator().ValidateFreifeldName(_txtName.Text, Browser.FreifeldList.Where(x => !ReferenceEquals(x, f)));
                _errorProvider.SetError(_txtName, cFehler);
                if (cFehler.Length == 0)
                    f.FreifeldName = _txtName.Text;
            });
            _txtGruppe.TextChanged += (s, e) => AendereFeld(f => f.Gruppe = _txtGruppe.Text);
            // The type and output route combos write only a real selection; a cleared combo leaves
            // the field as it was.
            _cbFeldtyp.SelectedIndexChanged += (s, e) => AendereFeld(f => { if (_cbFeldtyp.SelectedItem is IFeldTyp t) f.FeldTypKey = t.FeldTypKey; });
            _cbAusgabeweg.SelectedIndexChanged += (s, e) => AendereFeld(f =>
            {
                if (_cbAusgabeweg.SelectedItem is KeyValuePair<string, cylatroAttributBase.AttributAusgabeweg> weg) f.Ausgabeweg = weg.Value;
            });
        }

        /// <summary>Die Fußleiste mit OK und Abbrechen.</summary>
        public cylatroDialogFooter DialogFooter { get; }

        public IFreifeldVerwaltungViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Detaches from the old browser so it no longer redraws this view.
                if (_viewModel != null)
                    _viewModel.FreifeldBrowserViewModel.PropertyChanged -= OnBrowserPropertyChanged;
                _viewModel = value;
                // Clearing and refilling the combos raises their selection events; the flag keeps
                // those from writing into a field.
                _bZeige = true;
                _cbBereich.Items.Clear();
                _cbFeldtyp.Items.Clear();
                _cbAusgabeweg.Items.Clear();
                if (value != null)
                {
                    value.FreifeldBrowserViewModel.PropertyChanged += OnBrowserPropertyChanged;
                    value.FreifeldBrowserViewModel.SelectableBezugsTypen.ForEach(b => _cbBereich.Items.Add(b));
                    value.FreifeldEditorViewModel.SelectableFeldTypen.ForEach(t => _cbFeldtyp.Items.Add(t));
                    value.FreifeldEditorViewModel.SelectableAusgabewege.ForEach(a => _cbAusgabeweg.Items.Add(a));
                }

                _bZeige = false;
                // With a null view model ZeigeBereich does nothing, so the combos stay empty.
                ZeigeBereich();
            }
        }

        /// <summary>Die Warengruppenauswahl, die der <see cref="WarengruppenController"/> führt.</summary>
        public WarengruppenView GetWarengruppenPartView() => _warengruppenView;

        public void ForceRefreshWarengruppenControl() => _warengruppenView.RefreshCheckedStates();

        public void SetWarengruppenEnabledState(bool newEnabledState) => _warengruppenView.Enabled = newEnabledState;

        /// <summary>
        /// Requires ViewModel to be set; the button and change handlers use it without a null
        /// check.
        /// </summary>
        private FreifeldBrowserViewModel Browser => ViewModel.FreifeldBrowserViewModel;

        private void OnBrowserPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FreifeldBrowserViewModel.FreifeldList) || e.PropertyName == nameof(FreifeldBrowserViewModel.CurrentSelectedBezugsTyp))
                ZeigeBereich();
            else if (e.PropertyName == nameof(FreifeldBrowserViewModel.SelectedFreifeld))
                ZeigeFeld();
        }

        private void ZeigeBereich()
        {
            if (ViewModel == null) return;
            _bZeige = true;
            // First throws when the browser's current type is missing from its selectable list, so
            // the two must agree.
            _cbBereich.SelectedItem = Browser.SelectableBezugsTypen.First(b => b.Value == Browser.CurrentSelectedBezugsTyp);
            // Resetting DataSource to null first makes the list box rebind even when the same list
            // object comes back, as after a reorder.
            _lbFelder.DataSource = null;
            _lbFelder.DataSource = Browser.FreifeldList;
            // The Warengruppen group shows only for the Artikel area, and the output route is
            // editable only where the repository reports one for the area.
            _grpWarengruppen.Visible = Browser.CurrentSelectedBezugsTyp == cylatroAttributBase.Bezugstyp.Artikel;
            _cbAusgabeweg.Enabled = FreifeldBezugsTypeRepository.Instance.HasAusgabeWeg(Browser.CurrentSelectedBezugsTyp);
            _bZeige = false;
            // The flag is cleared before ZeigeFeld, which sets it again itself.
            ZeigeFeld();
        }

        private void ZeigeFeld()
        {
            IFreifeld feld = Browser.SelectedFreifeld;
            _bZeige = true;
            _lbFelder.SelectedItem = feld;
            // With no field the editor panel is disabled and its boxes emptied.
            _pnlEditor.Enabled = feld != null;
            _txtName.Text = feld?.FreifeldName ?? "";
            // Clears any error mark left from the previous field's name.
            _errorProvider.SetError(_txtName, "");
            _txtGruppe.Text = feld?.Gruppe ?? "";
            // Combos are set by matching key and enum value among the offered items, so the chosen
            // entry is one the combo holds.
            _cbFeldtyp.SelectedItem = ViewModel.FreifeldEditorViewModel.SelectableFeldTypen.FirstOrDefault(t => t.FeldTypKey == feld?.FeldTypKey);
            _cbAusgabeweg.SelectedItem = ViewModel.FreifeldEditorViewModel.SelectableAusgabewege.FirstOrDefault(a => a.Value == feld?.Ausgabeweg);
            ZeigeWerte();
            _bZeige = false;
        }

        private void ZeigeWerte()
        {
            _lbWerte.DataSource = null;
            // Rebinds because loading a field replaces the value list object.
            _lbWerte.DataSource = ViewModel.FreifeldEditorViewModel.FreifeldWertListViewItems;
        }

        private void AendereFeld(Action<IFreifeld> aenderung)
        {
            // Changes made while the view fills controls, or with no selected field, are dropped.
            if (_bZeige || Browser.SelectedFreifeld == null) return;
            aenderung(Browser.SelectedFreifeld);
            // Redraws the list so a changed name can show.
            _lbFelder.Refresh();
        }

        private void AendereWerte(Action<IList<FreifeldWertlistColumnDefinition>> aenderung)
        {
            IFreifeldEditorViewModel editor = ViewModel.FreifeldEditorViewModel;
            // Value edits target the editor's current field, not the browser's selection; with
            // none, nothing changes.
            if (editor.CurrentSelectedFreifeld == null) return;
            aenderung(editor.FreifeldWertListViewItems);
            // The whole edited list is written back to the field after every add or delete, then
            // the input box is cleared and the list rebound.
            editor.SaveWertListViewItemsToFreifeld(editor.CurrentSelectedFreifeld);
            _txtWert.Text = "";
            ZeigeWerte();
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            string cMeldung = ViewModel.Validate();
            if (cMeldung.Length > 0)
            {
                // Setting DialogResult back to None keeps the dialog from closing with OK, so the
                // user can correct the reported problem.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, cMeldung, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                SaveRequested?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                DialogResult = DialogResult.None;
                cylatroErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Creates an auto-sized button wired to its click handler.
        /// </summary>
        private static Button Knopf(string cName, string cText, EventHandler click)
        {
            var oButton = new Button { Name = cName, Text = cText, AutoSize = true };
            oButton.Click += click;
            return oButton;
        }

        private static void Zeile(TableLayoutPanel tbl, string cText, Control control)
        {
            // With two columns the panel fills row by row, so each call puts the label in the left
            // cell and the control in the right; an empty text gives a row with no caption.
            tbl.Controls.Add(new Label { Text = cText, AutoSize = true, Anchor = AnchorStyles.Left });
            tbl.Controls.Add(control);
        }
    }
}
