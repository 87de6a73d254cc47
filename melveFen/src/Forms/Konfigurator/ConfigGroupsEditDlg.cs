// Written: the editor of one configurator group; the first commit does not hold this screen, only its texts
// (KonfigurationsGruppenVerwaltungResources, EditKonfigurationsGruppeView_*) and its display types (Constants/ViewType).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.KonfigurationsGruppen;
using melveFen.Forms.KonfigurationsGruppen.Constants;
using melveFen.Forms.KonfigurationsGruppen.Resources;
using melveFen.Forms.KonfigurationsGruppen.Services;
using melveFen.Models.MVCModels.Sprache;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.classes.solsaTecOLD;
using privaNix;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Konfigurator
{
    /// <summary>
    /// A configurator group (tKonfiggruppe; <paramref name="kKonfiggruppe"/> 0: a new one): its name and description
    /// per language in use (tKonfiggruppeSprache), comment, display type (<see cref="ViewType"/>), least and most
    /// components to choose and sort order (its help button opens the examples of the display types,
    /// <see cref="KonfigurationsGruppeAuswahlBeispieleView"/>). Speichern refuses a group without a name in the standard language, writes
    /// the group and its names and links it anew to every shop, as a component's save does. The host hands the article
    /// in; the texts give it no use here. The group's image (EditKonfigurationsGruppeView_Buttons_BilderDurchsuchen)
    /// is not written: no file says where it is kept.
    /// </summary>
    public class ConfigGroupsEditDlg : talteNor.cylatroForm.cylatroForm
    {
        private readonly dbKonfiggruppe _oGruppe = new dbKonfiggruppe();
        private readonly Dictionary<int, string[]> _dSprachen = new Dictionary<int, string[]>();
        private readonly ComboBox _cbSprache;
        private readonly TextBox _tbName;
        private readonly TextBox _tbBeschreibung;
        private readonly TextBox _tbKommentar;
        private readonly ComboBox _cbTyp;
        private readonly NumericUpDown _nudMin;
        private readonly NumericUpDown _nudMax;
        private readonly NumericUpDown _nudSort;
        private ISpracheUsed _oSprache;

        public ConfigGroupsEditDlg(int kArtikel, int kKonfiggruppe)
        {
            Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Dialog_Window_Title;
            Size = new System.Drawing.Size(520, 520);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Dialog_Header_Title,
                Description = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Dialog_Header_Subtitle
            };

            var tlpGruppe = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            _cbSprache = new ComboBox { Name = "cbSprache", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(ISpracheUsed.DisplayMember), Width = 250 };
            _tbName = new TextBox { Name = "tbName", Width = 300 };
            _tbBeschreibung = new TextBox { Name = "tbBeschreibung", Width = 300, Height = 80, Multiline = true };
            _tbKommentar = new TextBox { Name = "tbKommentar", Width = 300 };
            Zeile(tlpGruppe, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Sprache, _cbSprache);
            Zeile(tlpGruppe, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Name, _tbName);
            Zeile(tlpGruppe, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Beschreibung, _tbBeschreibung);
            Zeile(tlpGruppe, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Kommentar, _tbKommentar);
            var gbGruppe = new GroupBox { Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_GroupBox_Gruppe, Dock = DockStyle.Top, Height = 220 };
            gbGruppe.Controls.Add(tlpGruppe);

            var tlpOptionen = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            // In the order of ViewType's numbers: Checkbox 0, Radio 1, Dropdown 2, DropdownMulti 3.
            _cbTyp = new ComboBox { Name = "cbTyp", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            _cbTyp.Items.AddRange(new object[]
            {
                KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Checkbox,
                KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Radiobutton,
                KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Selectbox,
                KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_ComboBox_TypAuswahl_Multiselectbox
            });
            _nudMin = new NumericUpDown { Name = "nudMin", Maximum = 9999 };
            _nudMax = new NumericUpDown { Name = "nudMax", Maximum = 9999 };
            _nudSort = new NumericUpDown { Name = "nudSort", Maximum = 999999 };
            // Beside the display type, its help button shows the first commit's examples of every display type.
            var btnHelpOptions = new Button { Text = "?", AutoSize = true, Name = "btnHelpOptions" };
            new ToolTip().SetToolTip(btnHelpOptions, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_ButtonHelpOptions_ToolTip);
            btnHelpOptions.Click += (sender, e) =>
            {
                using (var oBeispiele = new KonfigurationsGruppeAuswahlBeispieleView())
                    oBeispiele.ShowDialog(this);
            };
            var pnlTyp = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            pnlTyp.Controls.AddRange(new Control[] { _cbTyp, btnHelpOptions });
            Zeile(tlpOptionen, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_AnzeigeTyp, pnlTyp);
            Zeile(tlpOptionen, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Mindestens, _nudMin);
            Zeile(tlpOptionen, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Maximal, _nudMax);
            Zeile(tlpOptionen, KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Label_Sortierung, _nudSort);
            var gbOptionen = new GroupBox { Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_GroupBox_Optionen, Dock = DockStyle.Fill };
            gbOptionen.Controls.Add(tlpOptionen);

            var btnSpeichern = new Button { Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Dialog_Buttons_Speichern, AutoSize = true, Name = "btnSpeichern" };
            btnSpeichern.Click += (sender, e) => Speichern();
            var btnAbbrechen = new Button { Text = KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_Dialog_Buttons_Abbrechen, AutoSize = true, Name = "btnAbbrechen", DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            CancelButton = btnAbbrechen;

            Controls.Add(gbOptionen);
            Controls.Add(gbGruppe);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Laden(kKonfiggruppe);
            _cbSprache.SelectedIndexChanged += (sender, e) => SpracheWechseln();
        }

        private static void Zeile(TableLayoutPanel tlp, string cBeschriftung, Control oEingabe)
        {
            tlp.Controls.Add(new Label { Text = cBeschriftung, AutoSize = true, Anchor = AnchorStyles.Left });
            tlp.Controls.Add(oEingabe);
        }

        /// <summary>Reads the group (a new one is a checkbox group), its names per language and the languages in use, the standard one first.</summary>
        private void Laden(int kKonfiggruppe)
        {
            if (kKonfiggruppe > 0 && _oGruppe.getFromDB(kKonfiggruppe))
            {
                foreach (DataRow oZeile in _oGruppe.getSprachen().Rows)
                    _dSprachen[(int)oZeile["kSprache"]] = new[] { oZeile["cName"] as string ?? "", oZeile["cBeschreibung"] as string ?? "" };
                _tbKommentar.Text = _oGruppe.get(DatabaseColumnNames.Konfiggruppe.cKommentar, true);
            }
            int nTyp = _oGruppe.getInt(DatabaseColumnNames.Konfiggruppe.nTyp);
            _cbTyp.SelectedIndex = nTyp >= ViewType.Checkbox && nTyp <= ViewType.DropdownMulti ? nTyp : ViewType.Checkbox;
            _nudMin.Value = _oGruppe.getInt("nMin");
            _nudMax.Value = _oGruppe.getInt("nMax");
            _nudSort.Value = _oGruppe.getInt(DatabaseColumnNames.Konfiggruppe.nSort);

            foreach (ISpracheUsed oSprache in new SpracheContextRepository().GetSprachenUsed())
                _cbSprache.Items.Add(oSprache);
            if (_cbSprache.Items.Count > 0)
                _cbSprache.SelectedIndex = 0;
            SpracheWechseln();
        }

        /// <summary>Keeps the texts typed for the language shown and shows those of the language chosen.</summary>
        private void SpracheWechseln()
        {
            if (_oSprache != null)
                _dSprachen[_oSprache.kSprache] = new[] { _tbName.Text, _tbBeschreibung.Text };
            _oSprache = _cbSprache.SelectedItem as ISpracheUsed;
            string[] aTexte = _oSprache != null && _dSprachen.TryGetValue(_oSprache.kSprache, out string[] aGespeichert) ? aGespeichert : new[] { "", "" };
            _tbName.Text = aTexte[0];
            _tbBeschreibung.Text = aTexte[1];
        }

        /// <summary>Refuses a group without a name in the standard language; else writes the group, its names per language and its shop links.</summary>
        private void Speichern()
        {
            SpracheWechseln();
            ISpracheUsed oStandard = _cbSprache.Items.Cast<ISpracheUsed>().FirstOrDefault();
            if (oStandard == null || !_dSprachen.TryGetValue(oStandard.kSprache, out string[] aStandard) || string.IsNullOrWhiteSpace(aStandard[0]))
            {
                ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(
                    KonfigurationsGruppenVerwaltungResources.EditKonfigurationsGruppeView_NameNotGiven_MessageBox_Message, Text, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return;
            }

            _oGruppe.set(DatabaseColumnNames.Konfiggruppe.nTyp, _cbTyp.SelectedIndex);
            _oGruppe.set(DatabaseColumnNames.Konfiggruppe.nSort, (int)_nudSort.Value);
            _oGruppe.set(DatabaseColumnNames.Konfiggruppe.cKommentar, _tbKommentar.Text);
            // Chosen column names: no file names the columns of the least and most components to choose.
            _oGruppe.set("nMin", (int)_nudMin.Value);
            _oGruppe.set("nMax", (int)_nudMax.Value);
            _oGruppe.saveInDB();

            int kKonfiggruppe = _oGruppe.getInt(DatabaseColumnNames.Konfiggruppe.kKonfiggruppe);
            foreach (ISpracheUsed oSprache in _cbSprache.Items)
                if (_dSprachen.TryGetValue(oSprache.kSprache, out string[] aTexte) && (aTexte[0].Length > 0 || aTexte[1].Length > 0))
                    _oGruppe.setSprache(oSprache.kSprache, aTexte[0], aTexte[1]);
            var oShops = new KonfigshopService();
            oShops.DeleteAllShopLinks(kKonfiggruppe);
            oShops.SaveShopLinks(kKonfiggruppe);
            DialogResult = DialogResult.OK;
        }
    }
}
