/*
 * Shows a fixed-size tool dialog with sample selection controls: three check boxes, three radio
 * buttons, a drop-down list, and a single-column list view with a yellow info label. The
 * constructor builds the controls with German designer texts and selects the first drop-down item.
 * It then calls InitializeLocalizations, which overwrites those texts with resource strings. The
 * info label gets its final text from Init, which runs when the form is first shown, or directly
 * on later localization calls. Dispose releases the component container only on explicit disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.KonfigurationsGruppen.Resources;

namespace melveFen.Forms.KonfigurationsGruppen
{
    /// <summary>
    /// Implements ILocalizable through the public InitializeLocalizations, which can run more than
    /// once and keeps the drop-down selection across runs.
    /// </summary>
    public class KonfigurationsGruppeAuswahlBeispieleView : cylatroForm, ILocalizable
    {
        private IContainer components;
        private GroupBox gbCheckboxen;
        private CheckBox checkBox1;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private GroupBox gbRadio;
        private RadioButton radioButton1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private GroupBox gbSelectBox;
        private ComboBox comboBox1;
        private GroupBox gbMultiSelect;
        private ListView listView1;
        /// <summary>
        /// The only column of listView1 is 460 pixels wide inside the 464-pixel list, so each item
        /// fills a row, and its header is hidden.
        /// </summary>
        private ColumnHeader x;
        private cylatroDialogHeader DialogHeader;
        private Label lblSelectInfo;

        public KonfigurationsGruppeAuswahlBeispieleView()
        {
            this.InitializeComponent();
            // Set before InitializeLocalizations, so the index it saves and restores is 0 and the
            // first item shows selected, not an empty box.
            this.comboBox1.SelectedIndex = 0; //Default Position
            this.InitializeLocalizations();
        }

        public void InitializeLocalizations()
        {
            this.gbCheckboxen.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Checkbox_Header;
            // Check boxes and radio buttons use the same three component strings, so changing one
            // resource renames that item in both groups.
            this.checkBox3.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteThree_Text;
            this.checkBox2.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteTwo_Text;
            this.checkBox1.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteOne_Text;

            this.gbRadio.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_GroupBox_Radio_Header;
            this.radioButton3.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteThree_Text;
            this.radioButton2.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteTwo_Text;
            this.radioButton1.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_KomponenteOne_Text;

            this.gbSelectBox.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_GroupBox_SelectBox_Header;
            // Clear resets SelectedIndex to -1, so the index is saved first and restored after the
            // localized items are added. The new list must hold at least as many items as that
            // index needs, or setting it throws.
            int selectedIndex = this.comboBox1.SelectedIndex;
            this.comboBox1.Items.Clear();
            // The three product strings replace the designer items in the same order, so index 0
            // stays the first product after relocalizing.
            this.comboBox1.Items.AddRange([
                KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductOne,
                KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductTwo,
                KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_SelectBox_Items_ProductThree]);
            this.comboBox1.SelectedIndex = selectedIndex;

            this.gbMultiSelect.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_GroupBox_MultiSelect_Header;
            // Init replaces this placeholder when Shown fires. Shown fires only once, so a later
            // call runs Init directly once the form's handle exists.
            this.lblSelectInfo.Text = "xxx";
            if (this.IsHandleCreated)
            {
                // Init ignores its sender and arguments, so the form and EventArgs.Empty only
                // satisfy the event handler signature.
                this.Init(this, EventArgs.Empty);
            }
            // The list view header is hidden by HeaderStyle.None, so the column needs no caption.
            // The three list items keep their designer texts and are not localized here.
            this.x.Text = string.Empty;

            this.DialogHeader.Description = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Header_Subtitle;
            // The help link comes from a localized resource value, so each language can point to
            // its own documentation page.
            this.DialogHeader.HelpUrl = Guide.GetDocumentationLink(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Header_Dokumentation_Link).ToString();
            this.DialogHeader.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Header_Title;
            this.DialogHeader.HelpText = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Dokumentation_Title;            
            this.Text = KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Dialog_Window_Title;
        }

        /// <summary>
        /// Runs from the Shown event wired in InitializeComponent, and from InitializeLocalizations
        /// once the handle exists.
        /// </summary>
        private void Init(object sender, EventArgs e)
        {
            // The resource text must contain a {0} placeholder where the line break goes. Extra
            // placeholders make string.Format throw.
            this.lblSelectInfo.Text = string.Format(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppeAuswahlBeispieleView_Label_SelectInfo, Environment.NewLine); //Muss nach Shown ausgeführt werden
        }

        /// <summary>
        /// Child components are released only on an explicit Dispose. On the finalizer path only
        /// the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the four groups at y 54, 140, 226 and 286 below the 45-pixel docked header in a
        /// 510 by 434 client area. It checks radioButton2 so one radio option is selected from the
        /// start. Shown is wired to Init last, after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem("Komponente 1");
            ListViewItem listViewItem2 = new ListViewItem("Komponente 2");
            ListViewItem listViewItem3 = new ListViewItem("Komponente 3");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KonfigurationsGruppeAuswahlBeispieleView));
            this.gbCheckboxen = new GroupBox();
            this.checkBox3 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.gbRadio = new GroupBox();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.gbSelectBox = new GroupBox();
            this.comboBox1 = new ComboBox();
            this.gbMultiSelect = new GroupBox();
            this.lblSelectInfo = new Label();
            this.listView1 = new ListView();
            this.x = new ColumnHeader();
            this.DialogHeader = new cylatroDialogHeader();
            this.gbCheckboxen.SuspendLayout();
            this.gbRadio.SuspendLayout();
            this.gbSelectBox.SuspendLayout();
            this.gbMultiSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCheckboxen
            // 
            this.gbCheckboxen.Controls.Add(this.checkBox3);
            this.gbCheckboxen.Controls.Add(this.checkBox2);
            this.gbCheckboxen.Controls.Add(this.checkBox1);
            this.gbCheckboxen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbCheckboxen.Location = new Point(12, 54);
            this.gbCheckboxen.Name = "gbCheckboxen";
            this.gbCheckboxen.Size = new Size(486, 80);
            this.gbCheckboxen.TabIndex = 0;
            this.gbCheckboxen.TabStop = false;
            this.gbCheckboxen.Text = "Checkbox (Beispiel)";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(10, 56);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(95, 17);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Komponente 3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(10, 38);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(95, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Komponente 2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(10, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(95, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Komponente 1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // gbRadio
            // 
            this.gbRadio.Controls.Add(this.radioButton3);
            this.gbRadio.Controls.Add(this.radioButton2);
            this.gbRadio.Controls.Add(this.radioButton1);
            this.gbRadio.Location = new Point(12, 140);
            this.gbRadio.Name = "gbRadio";
            this.gbRadio.Size = new Size(486, 80);
            this.gbRadio.TabIndex = 1;
            this.gbRadio.TabStop = false;
            this.gbRadio.Text = "Radio (Beispiel)";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(11, 55);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(94, 17);
            this.radioButton3.TabIndex = 5;
            this.radioButton3.Text = "Komponente 3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new Point(11, 37);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(94, 17);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Komponente 2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(11, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(94, 17);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "Komponente 1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // gbSelectBox
            // 
            this.gbSelectBox.Controls.Add(this.comboBox1);
            this.gbSelectBox.Location = new Point(12, 226);
            this.gbSelectBox.Name = "gbSelectBox";
            this.gbSelectBox.Size = new Size(486, 54);
            this.gbSelectBox.TabIndex = 2;
            this.gbSelectBox.TabStop = false;
            this.gbSelectBox.Text = "Selectbox (Beispiel)";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Artikel 1",
            "Artikel 2",
            "Artikel 3"});
            this.comboBox1.Location = new Point(11, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(464, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // gbMultiSelect
            // 
            this.gbMultiSelect.Controls.Add(this.lblSelectInfo);
            this.gbMultiSelect.Controls.Add(this.listView1);
            this.gbMultiSelect.Location = new Point(12, 286);
            this.gbMultiSelect.Name = "gbMultiSelect";
            this.gbMultiSelect.Size = new Size(486, 135);
            this.gbMultiSelect.TabIndex = 3;
            this.gbMultiSelect.TabStop = false;
            this.gbMultiSelect.Text = "Multiselectbox (Mehrfachauswahl) (Beispiel)";
            // 
            // lblSelectInfo
            // 
            this.lblSelectInfo.BackColor = Color.FromArgb(255, 255, 192);
            this.lblSelectInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectInfo.Location = new Point(11, 21);
            this.lblSelectInfo.Name = "lblSelectInfo";
            this.lblSelectInfo.Size = new Size(464, 36);
            this.lblSelectInfo.TabIndex = 1;
            this.lblSelectInfo.Text = "xxx";
            this.lblSelectInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.x});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.None;
            this.listView1.Items.AddRange(new ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listView1.Location = new Point(11, 66);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(464, 58);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // x
            // 
            this.x.Text = string.Empty;
            this.x.Width = 460;
            // 
            // DialogHeader
            // 
            this.DialogHeader.BackColor = Color.White;
            this.DialogHeader.Description = "Visuelle Beispiele der Auswahltypen";
            this.DialogHeader.Dock = DockStyle.Top;
            this.DialogHeader.HelpText = "Dokumentation";
            this.DialogHeader.HelpUrl = "http://guide.example/index.php?title=Kategorie:Produktverwaltung:Konfigurationsgruppen";
            this.DialogHeader.Location = new Point(0, 0);
            this.DialogHeader.Name = "DialogHeader";
            this.DialogHeader.Size = new Size(510, 45);
            this.DialogHeader.TabIndex = 4;
            this.DialogHeader.Text = "Auswahltypen";
            this.DialogHeader.HelpText = "Dokumentation";
            // 
            // KonfigurationsGruppeAuswahlBeispieleView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(510, 434);
            this.Controls.Add(this.DialogHeader);
            this.Controls.Add(this.gbMultiSelect);
            this.Controls.Add(this.gbSelectBox);
            this.Controls.Add(this.gbRadio);
            this.Controls.Add(this.gbCheckboxen);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "KonfigurationsGruppeAuswahlBeispieleView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " Verfügbare Auwahltypen";
            this.Shown += new EventHandler(this.Init);
            this.gbCheckboxen.ResumeLayout(false);
            this.gbCheckboxen.PerformLayout();
            this.gbRadio.ResumeLayout(false);
            this.gbRadio.PerformLayout();
            this.gbSelectBox.ResumeLayout(false);
            this.gbMultiSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
