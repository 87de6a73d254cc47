/*
 * Edits dunning levels in memory, grouped by the pair of company key and customer group key, and
 * writes them back one group at a time. Laden reads every level from the store into _mahnstufen,
 * builds one summary row per key pair for the left list and shows the levels of the pair held in
 * _gruppe. Choosing a level first writes the editor's values into the level chosen before, so
 * edits carry over between levels without saving. Creating, deleting and saving each write the
 * editor back first. Saving stores only the current group's levels and then reloads everything, so
 * unsaved levels and edits of other groups are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Mahnwesen.Mahnlauf;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Mahnwesen.Mahnstufen
{
    /// <summary>
    /// The dunning levels by company and customer group (0: all): on the left the groups with their number of levels,
    /// on the right the levels of the selected group, below the selected level's name, periods and fees.
    /// </summary>
    public class MahnstufenKonfigurationForm : Form
    {
        private readonly cylatroListViewEx lvGruppen = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "lvGruppen" };
        private readonly cylatroListViewEx lvMahnstufen = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "lvMahnstufen" };
        private readonly TextBox txtName = new TextBox { Name = "txtName", Width = 200 };
        /// <summary>
        /// Periods are whole days from 0 to 365. A stored period outside that range makes the Value
        /// assignment in MahnstufeGewaehlt throw.
        /// </summary>
        private readonly NumericUpDown nudZahlungsfrist = new NumericUpDown { Name = "nudZahlungsfrist", Maximum = 365 };
        private readonly NumericUpDown nudKarenzzeit = new NumericUpDown { Name = "nudKarenzzeit", Maximum = 365 };
        private readonly CheckBox chkPauschal = new CheckBox { Name = "chkPauschal", Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_CheckboxPauschal, AutoSize = true };
        /// <summary>
        /// The flat fee takes two decimals up to 100000; the interest rate below takes two decimals
        /// up to 100.
        /// </summary>
        private readonly NumericUpDown nudPauschal = new NumericUpDown { Name = "nudPauschal", DecimalPlaces = 2, Maximum = 100000 };
        private readonly CheckBox chkVerzugszins = new CheckBox { Name = "chkVerzugszins", Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_Checkbox_Verzugszinssatz, AutoSize = true };
        private readonly NumericUpDown nudVerzugszins = new NumericUpDown { Name = "nudVerzugszins", DecimalPlaces = 2, Maximum = 100 };
        /// <summary>
        /// Holds every level loaded from the store plus those created here and not yet saved. Both
        /// lists show subsets of it, and Laden replaces it wholesale.
        /// </summary>
        private List<cylatroMahnstufe> _mahnstufen = new List<cylatroMahnstufe>();
        /// <summary>
        /// Key pair of the group shown on the right. It starts as (0, 0), the group for all
        /// companies and all customer groups, so that group shows before anything is chosen.
        /// </summary>
        private (int kFirma, int kKundengruppe) _gruppe;
        /// <summary>
        /// Level the editor fields belong to; while it is null, Uebernehmen writes nothing.
        /// </summary>
        private cylatroMahnstufe? _mahnstufe;

        public MahnstufenKonfigurationForm()
        {
            Text = MahnwesenMahnstufenResource.Dialog_Header_Titel;
            Width = 1000;
            Height = 600;
            // The third argument of each column names the row property the column shows, matching
            // the virtual properties that Laden adds.
            lvGruppen.setListViewHeader(new List<cylatroListViewExHeader>
            {
                Spalte(1, MahnwesenMahnstufenResource.TabelleLinks_Spaltenueberschrift_Firma, "cFirma"),
                Spalte(2, MahnwesenMahnstufenResource.TabelleLinks_Spaltenueberschrift_Kundengruppe, "cKundengruppe"),
                Spalte(3, MahnwesenMahnstufenResource.TabelleLinks_Spaltenueberschrift_AnzahlMahnstufen, "nAnzahl")
            });
            lvMahnstufen.setListViewHeader(new List<cylatroListViewExHeader>
            {
                Spalte(1, "Stufe", "nStufe"), Spalte(2, MahnwesenMahnstufenResource.TabelleRechts_Spaltenueberschrift_Name, "cName")
            });

            // The Fill controls are added before their docked neighbours because WinForms docks
            // the last added control first, so the Fill control only takes the space that remains;
            // the same holds for each list and its button row.
            var links = new Panel { Dock = DockStyle.Left, Width = 420 };
            links.Controls.Add(lvGruppen);
            links.Controls.Add(Knoepfe(Knopf("btnMahngruppeAnlegen", MahnwesenMahnstufenResource.Button_MahngruppeAnlegen, MahngruppeAnlegen)));
            var einstellungen = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 3 };
            einstellungen.Controls.Add(new Label { Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_LabelName, AutoSize = true }, 0, 0);
            einstellungen.Controls.Add(txtName, 1, 0);
            einstellungen.Controls.Add(new Label { Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_LabelZahlungsfrist, AutoSize = true }, 0, 1);
            einstellungen.Controls.Add(nudZahlungsfrist, 1, 1);
            einstellungen.Controls.Add(new Label { Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_LabelTage_Zahlungsfrist, AutoSize = true }, 2, 1);
            einstellungen.Controls.Add(new Label { Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_LabelKarenzzeit, AutoSize = true }, 0, 2);
            einstellungen.Controls.Add(nudKarenzzeit, 1, 2);
            einstellungen.Controls.Add(new Label { Text = MahnwesenMahnstufenResource.GruppeRechtsUnten_LabelTage_Karenzzeit, AutoSize = true }, 2, 2);
            einstellungen.Controls.Add(chkPauschal, 0, 3);
            einstellungen.Controls.Add(nudPauschal, 1, 3);
            einstellungen.Controls.Add(chkVerzugszins, 0, 4);
            einstellungen.Controls.Add(nudVerzugszins, 1, 4);
            var rechts = new Panel { Dock = DockStyle.Fill };
            rechts.Controls.Add(lvMahnstufen);
            rechts.Controls.Add(Knoepfe(Knopf("btnAnlegen", MahnwesenMahnstufenResource.GruppeRechtsOben_ButtonAnlegen, MahnstufeAnlegen),
                Knopf("btnLoeschen", MahnwesenMahnstufenResource.GruppeRechtsOben_ButtonLoeschen, MahnstufeLoeschen),
                Knopf("btnSpeichern", MahnwesenMahnlaufResource.Button_Speichern, Speichern)));
            rechts.Controls.Add(einstellungen);
            Controls.Add(rechts);
            Controls.Add(links);

            lvGruppen.SelectedIndexChanged += (sender, e) => GruppeGewaehlt();
            lvMahnstufen.SelectedIndexChanged += (sender, e) => MahnstufeGewaehlt();
            // The amount fields follow their check boxes. Uebernehmen stores zero for an unchecked
            // one, so an unchecked box and a zero amount mean the same.
            chkPauschal.CheckedChanged += (sender, e) => nudPauschal.Enabled = chkPauschal.Checked;
            chkVerzugszins.CheckedChanged += (sender, e) => nudVerzugszins.Enabled = chkVerzugszins.Checked;
            // Data is loaded in the constructor, so the form opens already filled.
            Laden();
        }

        private void Laden()
        {
            _mahnstufen = cylatroMahnstufeList.FindAll().ToList();
            // The lists of active companies and of customer groups serve only to turn keys into
            // names.
            var firmen = new cylatroFirmaList();
            firmen.getAktiveFirmen();
            var kundengruppen = cylatroKundengruppeList.FindAll();
            // Groups exist only through their levels: a key pair with no level gets no row, and
            // nAnzahl counts the levels held in memory.
            var gruppen = _mahnstufen.GroupBy(mahnstufe => (mahnstufe.kFirma, mahnstufe.kKundengruppe)).Select(gruppe =>
            {
                var zeile = new cylatroObject();
                zeile.AddVirtualProperty("kFirma", gruppe.Key.kFirma);
                zeile.AddVirtualProperty("kKundengruppe", gruppe.Key.kKundengruppe);
                // Key 0 shows the text for all. A key missing from the active companies shows the
                // number itself, e.g. company 7 shows as 7.
                zeile.AddVirtualProperty("cFirma", gruppe.Key.kFirma == 0 ? MahnwesenMahnstufenResource.TabelleLinks_Firma_WertAlleFirmen
                    : firmen.FirstOrDefault(firma => firma.kFirma == gruppe.Key.kFirma)?.cName ?? gruppe.Key.kFirma.ToString());
                zeile.AddVirtualProperty("cKundengruppe", gruppe.Key.kKundengruppe == 0 ? MahnwesenMahnstufenResource.TabelleLinks_Kundengruppe_WertAlleKundengruppen
                    : kundengruppen.FirstOrDefault(kundengruppe => kundengruppe.kKundenGruppe == gruppe.Key.kKundengruppe)?.cName ?? gruppe.Key.kKundengruppe.ToString());
                zeile.AddVirtualProperty("nAnzahl", gruppe.Count());
                return zeile;
            }).ToList();
            lvGruppen.setDataObjectList(gruppen);
            lvGruppen.refreshData(false);
            // ZeigeMahnstufen keeps _gruppe, so after the reload the right list shows the same
            // group as before.
            ZeigeMahnstufen();
        }

        private void GruppeGewaehlt()
        {
            // An empty selection, as happens while the selection changes, leaves _gruppe and the
            // right list as they are.
            var zeile = lvGruppen.SelectedCYLATROObjects.FirstOrDefault();
            if (zeile != null)
            {
                _gruppe = (zeile.getInt("kFirma"), zeile.getInt("kKundengruppe"));
                ZeigeMahnstufen();
            }
        }

        private void ZeigeMahnstufen()
        {
            lvMahnstufen.setDataObjectList(MahnstufenDerGruppe().Cast<cylatroObject>());
            lvMahnstufen.refreshData(false);
            MahnstufeGewaehlt();
        }

        /// <summary>
        /// Returns the levels of _gruppe ordered by nStufe, as a new list built on every call.
        /// </summary>
        private List<cylatroMahnstufe> MahnstufenDerGruppe() =>
            _mahnstufen.Where(mahnstufe => mahnstufe.kFirma == _gruppe.kFirma && mahnstufe.kKundengruppe == _gruppe.kKundengruppe).OrderBy(mahnstufe => mahnstufe.nStufe).ToList();

        private void MahnstufeGewaehlt()
        {
            // Writes the editor into the level chosen before, then _mahnstufe moves on to the new
            // selection. Without this step, every unsaved edit would be lost when another level is
            // chosen.
            Uebernehmen();
            _mahnstufe = lvMahnstufen.SelectedCYLATROObjects.OfType<cylatroMahnstufe>().FirstOrDefault();
            txtName.Text = _mahnstufe?.cName ?? string.Empty;
            nudZahlungsfrist.Value = _mahnstufe?.nZahlungsfrist ?? 0;
            nudKarenzzeit.Value = _mahnstufe?.nKarenzzeit ?? 0;
            // A null level or a zero amount leaves the box unchecked, since the lifted comparison
            // with null is false; the amount itself is still loaded.
            chkPauschal.Checked = _mahnstufe?.fGebuehrPauschal > 0;
            nudPauschal.Value = _mahnstufe?.fGebuehrPauschal ?? 0;
            chkVerzugszins.Checked = _mahnstufe?.fVerzugszinssatz > 0;
            nudVerzugszins.Value = _mahnstufe?.fVerzugszinssatz ?? 0;
        }

        /// <summary>
        /// Writes the settings shown into the level they belong to.
        /// </summary>
        private void Uebernehmen()
        {
            // Nothing is chosen, so there is no level to write into.
            if (_mahnstufe == null)
                return;

            _mahnstufe.cName = txtName.Text;
            _mahnstufe.nZahlungsfrist = (int)nudZahlungsfrist.Value;
            _mahnstufe.nKarenzzeit = (int)nudKarenzzeit.Value;
            // An unchecked box stores 0, whatever the field holds.
            _mahnstufe.fGebuehrPauschal = chkPauschal.Checked ? nudPauschal.Value : 0;
            _mahnstufe.fVerzugszinssatz = chkVerzugszins.Checked ? nudVerzugszins.Value : 0;
        }

        private void MahngruppeAnlegen()
        {
            // Both pickers begin with key 0 for all companies or all customer groups, followed by
            // the active companies and every customer group.
            var firmen = new cylatroFirmaList();
            firmen.getAktiveFirmen();
            var cbFirma = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DisplayMember = "Value", ValueMember = "Key" };
            cbFirma.DataSource = new[] { new KeyValuePair<int, string>(0, MahnwesenMahnstufenResource.TabelleLinks_Firma_WertAlleFirmen) }
                .Concat(firmen.Select(firma => new KeyValuePair<int, string>(firma.kFirma, firma.cName))).ToList();
            var cbKundengruppe = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DisplayMember = "Value", ValueMember = "Key" };
            cbKundengruppe.DataSource = new[] { new KeyValuePair<int, string>(0, MahnwesenMahnstufenResource.TabelleLinks_Kundengruppe_WertAlleKundengruppen) }
                .Concat(cylatroKundengruppeList.FindAll().Select(kundengruppe => new KeyValuePair<int, string>(kundengruppe.kKundenGruppe, kundengruppe.cName))).ToList();
            using (var dialog = new Form { Text = MahnwesenMahnstufenResource.MahnstufeHinzufuegen_Dialog_Titel, Width = 420, Height = 200 })
            {
                var felder = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                felder.Controls.AddRange(new Control[]
                {
                    new Label { Text = MahnwesenMahnstufenResource.MahnstufeHinzufuegen_Label_Firma, AutoSize = true }, cbFirma,
                    new Label { Text = MahnwesenMahnstufenResource.MahnstufeHinzufuegen_Label_Kundengruppe, AutoSize = true }, cbKundengruppe, ok
                });
                dialog.Controls.Add(felder);
                dialog.AcceptButton = ok;
                // Only the OK button or Enter closes with OK; any other way of closing returns
                // without a change.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // The chosen pair becomes the current group. A group without levels gets its first
            // level at once, because a group with no level would show nowhere.
            _gruppe = ((int)cbFirma.SelectedValue, (int)cbKundengruppe.SelectedValue);
            if (!MahnstufenDerGruppe().Any())
                MahnstufeAnlegen();
        }

        private void MahnstufeAnlegen()
        {
            Uebernehmen();
            // The next number is the highest in the group plus one: with levels 1, 2 and 3 it is
            // 4, named 4. Mahnstufe. In an empty group DefaultIfEmpty gives 0, so the number is 1
            // with the standard name.
            var stufe = MahnstufenDerGruppe().Select(mahnstufe => mahnstufe.nStufe).DefaultIfEmpty(0).Max() + 1;
            // The new level lives only in memory until Speichern. No kMahnstufe is assigned here,
            // and MahnstufeLoeschen treats a level whose key is not above 0 as never stored.
            _mahnstufen.Add(new cylatroMahnstufe
            {
                kFirma = _gruppe.kFirma,
                kKundengruppe = _gruppe.kKundengruppe,
                nStufe = stufe,
                cName = stufe == 1 ? MahnwesenMahnstufenResource.Name_Standardmahnstufe : $"{stufe}. Mahnstufe"
            });
            // Uebernehmen already ran above, so clearing the choice keeps the following refresh
            // from writing the editor into a level a second time.
            _mahnstufe = null;
            ZeigeMahnstufen();
        }

        private void MahnstufeLoeschen()
        {
            // Deletion acts on the level selected in the list, not on _mahnstufe.
            var mahnstufe = lvMahnstufen.SelectedCYLATROObjects.OfType<cylatroMahnstufe>().FirstOrDefault();
            if (mahnstufe == null)
                return;

            // The group for all companies and all customer groups must keep at least one level.
            if (mahnstufe.kFirma == 0 && mahnstufe.kKundengruppe == 0 && MahnstufenDerGruppe().Count == 1)
            {
                MessageBox.Show(this, MahnwesenMahnstufenResource.MahnstufeEntfernen_Fehler_LoeschenDerLetztenMahnstufeFuerStandardfirma, Text);
                return;
            }

            // A level with a key above 0 is stored, and it may not be removed while any row of
            // tZahlungserinnerung refers to it. Unsaved levels skip this query.
            if (mahnstufe.kMahnstufe > 0 && Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM tZahlungserinnerung WHERE kMahnstufe = @kMahnstufe", new pelriTix("@kMahnstufe", mahnstufe.kMahnstufe))) > 0)
            {
                MessageBox.Show(this, MahnwesenMahnstufenResource.MahnstufeEntfernen_Fehler_MahnstufeInBenutzung, Text);
                return;
            }

            if (MessageBox.Show(this, MahnwesenMahnstufenResource.MahnstufeEntfernen_Sicherheitsabfrage, Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // A stored level is deleted in the store at once, without Speichern; an unsaved one
            // only leaves the in-memory list.
            if (mahnstufe.kMahnstufe > 0)
                mahnstufe.Delete();
            _mahnstufen.Remove(mahnstufe);
            // Cleared before Laden so that the reload's MahnstufeGewaehlt does not write the
            // editor into the removed level. Laden then rereads the store, which also drops other
            // unsaved levels and edits.
            _mahnstufe = null;
            Laden();
        }

        private void Speichern()
        {
            // Only the current group's levels are saved; Laden then rereads all levels from the
            // store.
            Uebernehmen();
            foreach (var mahnstufe in MahnstufenDerGruppe())
                mahnstufe.Save();
            Laden();
        }

        /// <summary>
        /// Fixed column of width 130 that the user cannot remove.
        /// </summary>
        private static cylatroListViewExHeader Spalte(int nHeaderId, string cName, string cSpalte) =>
            new cylatroListViewExHeader(nHeaderId, 0, cName, cSpalte) { Removable = false, Size = 130 };

        /// <summary>
        /// Button whose Click runs the given action.
        /// </summary>
        private static Button Knopf(string cName, string cText, Action aktion)
        {
            var knopf = new Button { Name = cName, Text = cText, AutoSize = true };
            knopf.Click += (sender, e) => aktion();
            return knopf;
        }

        /// <summary>
        /// Row of buttons docked at the top of its panel, above the list.
        /// </summary>
        private static FlowLayoutPanel Knoepfe(params Button[] knoepfe)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            panel.Controls.AddRange(knoepfe);
            return panel;
        }
    }
}
