// Written from its caller: the dialog of the shipping data export templates, which the first commit's
// VersanddatenExportVorlagenVerwaltungController fills (templates, actions, renderer) but whose screen it does not hold.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Templates.Renderer;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.ImportExport.Resources;
using melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor.ObjectPropertiesMenu;
using privaNix;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport
{
    /// <summary>
    /// The shipping data export templates: the list on the left with its actions (create, delete, export to and import
    /// from a file, the user variables), the selected template on the right: name, description, the file name, what is
    /// done with an existing file, the header and the line of the file; the renderer's variables and filters are
    /// inserted into the texts from their context menus.
    /// </summary>
    internal class VorlagenVerwaltung : cylatroDialog
    {
        /// <summary>
        /// These actions are created as field initializers, which run before the constructor body,
        /// so they exist when the constructor binds them to the list and to the buttons. They are
        /// public so that the code opening the dialog can attach what each one does.
        /// </summary>
        public readonly cylatroAction<cylatroExportvorlage> ActionAdd = cylatroActionFactory.Add<cylatroExportvorlage>();
        public readonly cylatroAction<cylatroExportvorlage> ActionDelete = cylatroActionFactory.Delete<cylatroExportvorlage>();
        public readonly cylatroAction<cylatroExportvorlage> ActionExport = cylatroActionFactory.ForAtLeastOneArgument<cylatroExportvorlage>();
        public readonly cylatroAction<cylatroExportvorlage> ActionImport = cylatroActionFactory.ForAnyArguments<cylatroExportvorlage>();
        public readonly cylatroAction<cylatroExportvorlage> ActionBearbeiteVariablen = cylatroActionFactory.ForAnyArguments<cylatroExportvorlage>();

        /// <summary>
        /// This binder is created once in the constructor, over Vorlagen. It supplies the list's
        /// contents, its selection and its column headers.
        /// </summary>
        private readonly cylatroListViewExBinder<cylatroExportvorlage> DataBinder;
        /// <summary>
        /// There is one menu builder per template text. Each builder's Click handler inserts into
        /// its own text box only; the Renderer setter gives all three builders the same renderer.
        /// </summary>
        private readonly ObjectPropertiesMenuBuilder oKopfMenu = new ObjectPropertiesMenuBuilder();
        private readonly ObjectPropertiesMenuBuilder oZeileMenu = new ObjectPropertiesMenuBuilder();
        private readonly ObjectPropertiesMenuBuilder oDateinameMenu = new ObjectPropertiesMenuBuilder();
        /// <summary>
        /// The list runs in VirtualMode, so its rows are drawn on demand from the binder. For that
        /// reason Setze invalidates the list after every edit, so that a changed name shows at
        /// once. HideSelection is false so that the selected row stays marked while the focus is in
        /// the fields on the right.
        /// </summary>
        private readonly cylatroListViewEx Vorlagen = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "Vorlagen", View = View.Details, FullRowSelect = true, VirtualMode = true, HideSelection = false };
        private readonly TextBox txtName = new TextBox { Name = "txtName", Dock = DockStyle.Fill };
        private readonly TextBox txtBeschreibung = new TextBox { Name = "txtBeschreibung", Dock = DockStyle.Fill };
        private readonly TextBox txtDateiname = new TextBox { Name = "txtDateiname", Dock = DockStyle.Fill };
        /// <summary>
        /// DropDownList limits the choice to the enum values that the constructor assigns as its
        /// DataSource.
        /// </summary>
        private readonly ComboBox cbDateiVorhanden = new ComboBox { Name = "cbDateiVorhanden", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtKopfzeile = new TextBox { Name = "txtKopfzeile", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };
        private readonly TextBox txtZeile = new TextBox { Name = "txtZeile", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };
        /// <summary>
        /// The panel starts disabled. Zeige enables it only while a template is shown.
        /// </summary>
        private readonly TableLayoutPanel pnlVorlage = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Enabled = false };
        /// <summary>
        /// This is the template that the field handlers write into. While it is null, Setze drops
        /// every edit.
        /// </summary>
        private cylatroExportvorlage oVorlage;
        /// <summary>
        /// This flag is true while Zeige fills the fields. The TextChanged and SelectedIndexChanged
        /// events raised by those assignments then do not write the values back into the template.
        /// </summary>
        private bool bLaden;

        public VorlagenVerwaltung()
        {
            Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_Header_Title;
            Size = new Size(900, 640);
            MinimumSize = new Size(700, 500);

            var header = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50, Text = Text, Description = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_Header_Description };
            var footer = new cylatroDialogFooter { Dock = DockStyle.Bottom, Height = 42, Name = "cylatroDialogFooter1" };
            Button btnOk = footer.getButton(cylatroFooterType.OK);
            // Because DialogResult is set on both footer buttons, they close the dialog without
            // click handlers. AcceptButton and CancelButton add Enter and Escape as shortcuts.
            btnOk.DialogResult = DialogResult.OK;
            AcceptButton = btnOk;
            Button btnAbbrechen = footer.getButton(cylatroFooterType.Cancel);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = btnAbbrechen;

            var btnAnlegen = new Button { Name = "btnAnlegen", AutoSize = true, Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_SplitButton_Anlegen };
            var btnLoeschen = new Button { Name = "btnLoeschen", AutoSize = true, Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_Button_Loeschen };
            var btnExportieren = new Button { Name = "btnExportieren", AutoSize = true, Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_Button_Exportieren };
            var btnImportieren = new Button { Name = "btnImportieren", AutoSize = true, Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_Button_Importieren };
            var btnVariablen = new Button { Name = "btnVariablen", AutoSize = true, Text = "Variablen" };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnAnlegen, btnLoeschen, btnExportieren, btnImportieren, btnVariablen });

            // The split is added to Controls before the footer and the header. WinForms docks the
            // last-added controls first, so the header and footer take their edges and the Fill
            // split gets the space that is left.
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 260 };
            split.Panel1.Controls.Add(Vorlagen);
            split.Panel1.Controls.Add(pnlButtons);
            var gbVorlage = new GroupBox { Dock = DockStyle.Fill, Text = VersanddatenexportResources.VersanddatenexportVorlagenVerwaltung_GroupBox_Vorlage };
            gbVorlage.Controls.Add(pnlVorlage);
            split.Panel2.Controls.Add(gbVorlage);

            // The first column is a fixed 130 pixels for the labels, and the second column takes
            // the remaining width.
            pnlVorlage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            pnlVorlage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The call order sets the grid rows. The four AutoSize rows fit their fields, and the
            // two Percent rows, Kopfzeile and Zeile, share the leftover height half and half.
            Zeile("Name", txtName, SizeType.AutoSize);
            Zeile("Beschreibung", txtBeschreibung, SizeType.AutoSize);
            Zeile("Dateiname", txtDateiname, SizeType.AutoSize);
            Zeile("Datei vorhanden", cbDateiVorhanden, SizeType.AutoSize);
            Zeile("Kopfzeile", txtKopfzeile, SizeType.Percent);
            Zeile("Zeile", txtZeile, SizeType.Percent);
            // The combo box holds the boxed enum values. Zeige selects one by value, and the
            // handler below casts SelectedItem back to the enum. Assigning the source here can
            // raise SelectedIndexChanged, but Setze ignores it because no template is shown yet.
            cbDateiVorhanden.DataSource = Enum.GetValues(typeof(cylatroExportvorlage.ExistingFileActions));

            Controls.Add(split);
            Controls.Add(footer);
            Controls.Add(header);

            // The renderer's variables and filters go into the text whose context menu is opened.
            Einfuegen(txtDateiname, oDateinameMenu);
            Einfuegen(txtKopfzeile, oKopfMenu);
            Einfuegen(txtZeile, oZeileMenu);

            // The binder needs Vorlagen, which already exists from its field initializer.
            DataBinder = new cylatroListViewExBinder<cylatroExportvorlage>(Vorlagen);
            // Binding the actions to the binder ties them to the list's items and selection.
            // BindKeyDelete lets the Delete key run ActionDelete as well.
            DataBinder.BindAction(ActionAdd, ActionDelete, ActionExport, ActionImport, ActionBearbeiteVariablen);
            DataBinder.BindKeyDelete(ActionDelete);
            ActionAdd.Bind(btnAnlegen);
            ActionDelete.Bind(btnLoeschen);
            ActionExport.Bind(btnExportieren);
            ActionImport.Bind(btnImportieren);
            ActionBearbeiteVariablen.Bind(btnVariablen);
            foreach (cylatroListViewExHeader oHeader in DataBinder.AvailableHeaders.Values)
            {
                oHeader.Clickable = false;
            }
            // "cName" is used twice, here and in SelectHeaders, so both keys have to change
            // together.
            DataBinder.AvailableHeaders["cName"].Size = 240;
            DataBinder.SelectHeaders("cName");
            // Every change of selection reloads the fields. Zeige also accepts null, which clears
            // and disables them.
            Vorlagen.SelectedIndexChanged += (sender, e) => Zeige(DataBinder.SelectedItem);

            // Each field writes its own template property through Setze. The lambdas read the
            // control when the event fires, so they always store the current text.
            txtName.TextChanged += (sender, e) => Setze(v => v.cName = txtName.Text);
            txtBeschreibung.TextChanged += (sender, e) => Setze(v => v.cBeschreibung = txtBeschreibung.Text);
            txtDateiname.TextChanged += (sender, e) => Setze(v => v.cFilenameTemplate = txtDateiname.Text);
            cbDateiVorhanden.SelectedIndexChanged += (sender, e) => Setze(v => v.nExistingFileAction = (cylatroExportvorlage.ExistingFileActions)cbDateiVorhanden.SelectedItem);
            txtKopfzeile.TextChanged += (sender, e) => Setze(v => v.cHeaderTemplate = txtKopfzeile.Text);
            txtZeile.TextChanged += (sender, e) => Setze(v => v.cBodyTemplate = txtZeile.Text);
        }

        /// <summary>The templates; the list shows them by name.</summary>
        public BindingList<cylatroExportvorlage> DataSource
        {
            // This passes straight through to the binder, which the list reads its rows from.
            get { return DataBinder.DataSource; }
            set { DataBinder.DataSource = value; }
        }

        /// <summary>The renderer whose variables and filters the texts' context menus offer.</summary>
        public IRenderer Renderer
        {
            get { return oZeileMenu.Renderer; }
            // The chained assignment gives all three menus the same renderer. The getter therefore
            // reads only oZeileMenu, which stays correct as long as this setter is the only thing
            // that assigns them.
            set { oDateinameMenu.Renderer = oKopfMenu.Renderer = oZeileMenu.Renderer = value; }
        }

        /// <summary>The template whose values the fields show; none disables them.</summary>
        public cylatroExportvorlage SelectedVorlage
        {
            // This is read-only, because it changes only when the list selection calls Zeige.
            get { return oVorlage; }
        }

        /// <summary>
        /// oVorlage is assigned before the fields are filled, so that the first edit after loading
        /// already goes to the new template.
        /// </summary>
        private void Zeige(cylatroExportvorlage oNeu)
        {
            oVorlage = oNeu;
            // bLaden blocks Setze while the assignments below raise their change events. The
            // finally block resets it even if a setter throws; otherwise every later edit would be
            // ignored.
            bLaden = true;
            try
            {
                pnlVorlage.Enabled = oNeu != null;
                txtName.Text = oNeu?.cName ?? string.Empty;
                txtBeschreibung.Text = oNeu?.cBeschreibung ?? string.Empty;
                txtDateiname.Text = oNeu?.cFilenameTemplate ?? string.Empty;
                // With no template, Overwrite is shown, but the panel is disabled at that point.
                cbDateiVorhanden.SelectedItem = oNeu?.nExistingFileAction ?? cylatroExportvorlage.ExistingFileActions.Overwrite;
                txtKopfzeile.Text = oNeu?.cHeaderTemplate ?? string.Empty;
                txtZeile.Text = oNeu?.cBodyTemplate ?? string.Empty;
            }
            finally
            {
                bLaden = false;
            }
        }

        /// <summary>
        /// The change is written only when the user made it (not while loading) and a template is
        /// shown.
        /// </summary>
        private void Setze(Action<cylatroExportvorlage> fSetzen)
        {
            if (!bLaden && oVorlage != null)
            {
                fSetzen(oVorlage);
                // The list is virtual, so it has to be redrawn to show a changed name.
                Vorlagen.Invalidate();
            }
        }

        private void Zeile(string cBeschriftung, Control oFeld, SizeType eHoehe)
        {
            // The post-increment returns the old count as the new row's index. The first call gets
            // row 0 and leaves RowCount at 1.
            int nZeile = pnlVorlage.RowCount++;
            // Every Percent row gets 50 so that the two multiline texts split the height equally.
            // Any other SizeType becomes AutoSize.
            pnlVorlage.RowStyles.Add(eHoehe == SizeType.Percent ? new RowStyle(SizeType.Percent, 50F) : new RowStyle(SizeType.AutoSize));
            pnlVorlage.Controls.Add(new Label { Text = cBeschriftung, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, nZeile);
            pnlVorlage.Controls.Add(oFeld, 1, nZeile);
        }

        /// <summary>
        /// The builder receives the menu item and fills it with the renderer's entries.
        /// </summary>
        private static void Einfuegen(TextBox oText, ObjectPropertiesMenuBuilder oMenu)
        {
            var miEinfuegen = new ToolStripMenuItem("Variable einfügen");
            oText.ContextMenuStrip = new ContextMenuStrip();
            oText.ContextMenuStrip.Items.Add(miEinfuegen);
            oMenu.MenuItem = miEinfuegen;
            // Assigning SelectedText replaces the current selection, or inserts at the caret when
            // nothing is selected.
            oMenu.Click += (sender, e) => oText.SelectedText = e.Value;
        }
    }
}
