/*
 * Builds bin records for one warehouse from up to four ranges (Gang, Regal, Platz, Ebene), shows
 * them in a preview and saves them. The constructor reads the warehouse row once into
 * _dbWarenLager and sets up each dimension as a Von box and a Bis box, which share one
 * LagerAssistentTagObjekt, plus a count box. The TextChanged and ValueChanged handlers keep those
 * three values in step by setting each other's controls, which re-enters the handlers. The preview
 * button parses the ranges, nests loops according to the warehouse's Ansteigend settings and adds
 * one list row per combination, with a DBObjekt in the row's Tag holding the coordinates and the
 * label. Übernehmen reads those Tags, inserts one bin per row plus a default row filled from the
 * lower group box, then renumbers nSort for every bin of the warehouse, while changing the
 * marketplace combo reloads stored defaults into those fields.
 */
using talteNor;
using privaNix;
using melveFen.Classes;
using prireTec;
using prireTec.classes;
using cynoFen.classes;
using mellaRel.StructsAndEnums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    /// <summary>
    /// Dialog that creates bins for one warehouse. It builds every combination of the configured
    /// ranges, shows them in a preview list, and on Übernehmen saves them with the entered defaults
    /// and renumbers nSort.
    /// </summary>
    public class WarenLagerPlatzAssistent : cylatroDialog
    {
        /// <summary>
        /// The constructor loads this row once and never reselects it. It supplies every setting
        /// the handlers read: the Zahlen_* flags, types and widths, the Ansteigend* flags, the
        /// prefixes, Pfand and kWarenLager. Changes made to the warehouse elsewhere while the
        /// dialog is open are not seen.
        /// </summary>
        private dbWarenLager _dbWarenLager = null;
        /// <summary>
        /// Owns contextMenuStrip1 and imageList1, which the designer creates with it, so Dispose
        /// releases them through this container.
        /// </summary>
        private IContainer components = null;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroTabControl cylatroTabControl1;
        private TabPage cylatroTabPage7;
        private TabPage cylatroTabPage1;
        private Panel panel1;
        private Button btn_generieren;
        private TextBox cylatroTextBox1;
        private TextBox cylatroTextBox14;
        private TextBox cylatroTextBox4;
        private TextBox cylatroTextBox2;
        private Label label17;
        private Label label14;
        private TextBox cylatroTextBox13;
        private TextBox cylatroTextBox7;
        private TextBox cylatroTextBox3;
        private TextBox cylatroTextBox8;
        private TextBox cylatroTextBox6;
        private TextBox cylatroTextBox5;
        private TextBox cylatroTextBox16;
        private TextBox cylatroTextBox17;
        /// <summary>
        /// Preview list. Each row's Tag holds the DBObjekt that Btn_Ok_Click saves, so rows removed
        /// through the context menu are not saved. The designer turns on virtual and database mode,
        /// and the constructor switches both off again.
        /// </summary>
        private talteNor.cylatroListView jec_ListView1;
        private GroupBox cylatroGroupBox1;
        private GroupBox cylatroGroupBox2;
        /// <summary>
        /// Deposit text that is saved to Pfand on each bin and its default row, and that fills the
        /// preview's fourth column. It is separate from the warehouse's own Pfand value, which goes
        /// in front of every label.
        /// </summary>
        private TextBox cylatroTextBox18;
        /// <summary>
        /// Count box of the Gang dimension, paired with cylatroTextBox5 (Von) and cylatroTextBox13
        /// (Bis). numericUpDown4 pairs with boxes 6 and 14 (Regal), numericUpDown6 with 7 and 16
        /// (Platz), and numericUpDown8 with 8 and 17 (Ebene). None of the four sets a range in the
        /// designer, so each keeps the NumericUpDown default of 0 to 100 with no decimal places.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown4;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericUpDown numericUpDown6;
        private Label label7;
        private NumericUpDown numericUpDown8;
        /// <summary>
        /// Default maximum weight, saved as MaxWeight. It allows values up to 1000000 and shows no
        /// decimal places.
        /// </summary>
        private NumericUpDown numericUpDown7;
        private Label label6;
        private Label label5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ImageList imageList1;
        /// <summary>
        /// Marketplace selector. The selected item's Value is the marketplace key that is written
        /// to saved bins and used to look up defaults, and its Text is what the preview shows.
        /// Every use of SelectedItem in this class casts it straight to cylatroComboBoxItemAmazon.
        /// </summary>
        private cylatroComboBoxAmazon lst_Lager;
        private Label lbl_Lager;
        private Button btn_Ok;
        /// <summary>
        /// These four fields are default dimensions for new bins. Btn_Ok_Click writes each one to
        /// Height, Width, Depth or Volume only when it is above zero. All four have three decimal
        /// places, and their maximum is 1000, except nud_VolumenProTiefe, which allows 1000000.
        /// </summary>
        private NumericUpDown nud_VolumenProHoehe;
        private NumericUpDown nud_VolumenProBreite;
        private NumericUpDown nud_VolumenProTiefe;
        private NumericUpDown nud_Max_Volumen;
        private Label lbl_Max_Volumen;
        private Label lbl_VolumenProL;
        private Button btn_Hilfe;
        private Button btn_Cancel;
        /// <summary>
        /// Default row for the chosen warehouse and marketplace. The selection handler and
        /// Btn_Ok_Click each replace it with a new object, so the object loaded on a selection
        /// change is not the one Btn_Ok_Click saves.
        /// </summary>
        private dbWarenLagerPlatzDefault _dbWarenLagerPlatzDefault = null;
        /// <summary>
        /// Warehouse name, shown in the preview's second column.
        /// </summary>
        private string _Warenlager = "";
        /// <summary>
        /// Releases the designer container's components only when disposing is true, then lets the
        /// base dialog release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Besides creating the controls, it wires every event handler in this
        /// class, so it must run before the constructor sets any Text or Value that should trigger
        /// the range handlers. The eight Von/Bis boxes share A_bis_Z_TextChanged and the four count
        /// boxes share numericUpDown1_ValueChanged. Both handlers switch on the control's Name, so
        /// the Name values set here must keep matching their case labels.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerPlatzAssistent));
            cylatroTabControl1 = new privaNix.cylatroTabControl();
            cylatroTabPage1 = new System.Windows.Forms.TabPage();
            cylatroGroupBox2 = new System.Windows.Forms.GroupBox();
            cylatroTextBox18 = new System.Windows.Forms.TextBox();
            numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            lst_Lager = new talteNor.cylatroComboBoxAmazon();
            nud_VolumenProHoehe = new System.Windows.Forms.NumericUpDown();
            nud_VolumenProBreite = new System.Windows.Forms.NumericUpDown();
            nud_Max_Volumen = new System.Windows.Forms.NumericUpDown();
            nud_VolumenProTiefe = new System.Windows.Forms.NumericUpDown();
            lbl_Lager = new System.Windows.Forms.Label();
            lbl_VolumenProL = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lbl_Max_Volumen = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            cylatroGroupBox1 = new System.Windows.Forms.GroupBox();
            numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cylatroTextBox17 = new System.Windows.Forms.TextBox();
            cylatroTextBox8 = new System.Windows.Forms.TextBox();
            cylatroTextBox1 = new System.Windows.Forms.TextBox();
            cylatroTextBox2 = new System.Windows.Forms.TextBox();
            cylatroTextBox5 = new System.Windows.Forms.TextBox();
            cylatroTextBox16 = new System.Windows.Forms.TextBox();
            cylatroTextBox13 = new System.Windows.Forms.TextBox();
            cylatroTextBox7 = new System.Windows.Forms.TextBox();
            cylatroTextBox3 = new System.Windows.Forms.TextBox();
            cylatroTextBox4 = new System.Windows.Forms.TextBox();
            cylatroTextBox6 = new System.Windows.Forms.TextBox();
            cylatroTextBox14 = new System.Windows.Forms.TextBox();
            cylatroTabPage7 = new System.Windows.Forms.TabPage();
            jec_ListView1 = new talteNor.cylatroListView();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            imageList1 = new System.Windows.Forms.ImageList(components);
            panel1 = new System.Windows.Forms.Panel();
            btn_Ok = new System.Windows.Forms.Button();
            btn_Cancel = new System.Windows.Forms.Button();
            btn_generieren = new System.Windows.Forms.Button();
            btn_Hilfe = new System.Windows.Forms.Button();
            cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            cylatroTabControl1.SuspendLayout();
            cylatroTabPage1.SuspendLayout();
            cylatroGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProHoehe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProBreite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_Max_Volumen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProTiefe).BeginInit();
            cylatroGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            cylatroTabPage7.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cylatroTabControl1
            // 
            cylatroTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroTabControl1.Controls.Add(cylatroTabPage1);
            cylatroTabControl1.Controls.Add(cylatroTabPage7);
            cylatroTabControl1.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
            cylatroTabControl1.ItemSize = new System.Drawing.Size(80, 18);
            cylatroTabControl1.Location = new System.Drawing.Point(12, 56);
            cylatroTabControl1.Name = "cylatroTabControl1";
            cylatroTabControl1.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
            cylatroTabControl1.SelectedIndex = 0;
            cylatroTabControl1.Size = new System.Drawing.Size(757, 428);
            cylatroTabControl1.TabIndex = 1;
            cylatroTabControl1.TextColor = System.Drawing.Color.Black;
            cylatroTabControl1.TextHoverColor = System.Drawing.Color.Black;
            cylatroTabControl1.TextSelectedColor = System.Drawing.Color.Black;
            // 
            // cylatroTabPage1
            // 
            cylatroTabPage1.Controls.Add(cylatroGroupBox2);
            cylatroTabPage1.Controls.Add(cylatroGroupBox1);
            cylatroTabPage1.ImageIndex = 1;
            cylatroTabPage1.Location = new System.Drawing.Point(4, 22);
            cylatroTabPage1.Name = "cylatroTabPage1";
            cylatroTabPage1.Padding = new System.Windows.Forms.Padding(3);
            cylatroTabPage1.Size = new System.Drawing.Size(749, 402);
            cylatroTabPage1.TabIndex = 0;
            cylatroTabPage1.Text = "Assistent";
            cylatroTabPage1.UseVisualStyleBackColor = true;
            // 
            // cylatroGroupBox2
            // 
            cylatroGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroGroupBox2.Controls.Add(cylatroTextBox18);
            cylatroGroupBox2.Controls.Add(numericUpDown7);
            cylatroGroupBox2.Controls.Add(lst_Lager);
            cylatroGroupBox2.Controls.Add(nud_VolumenProHoehe);
            cylatroGroupBox2.Controls.Add(nud_VolumenProBreite);
            cylatroGroupBox2.Controls.Add(nud_Max_Volumen);
            cylatroGroupBox2.Controls.Add(nud_VolumenProTiefe);
            cylatroGroupBox2.Controls.Add(lbl_Lager);
            cylatroGroupBox2.Controls.Add(lbl_VolumenProL);
            cylatroGroupBox2.Controls.Add(label17);
            cylatroGroupBox2.Controls.Add(label14);
            cylatroGroupBox2.Controls.Add(label2);
            cylatroGroupBox2.Controls.Add(lbl_Max_Volumen);
            cylatroGroupBox2.Controls.Add(label5);
            cylatroGroupBox2.Controls.Add(label1);
            cylatroGroupBox2.Location = new System.Drawing.Point(6, 171);
            cylatroGroupBox2.Name = "cylatroGroupBox2";
            cylatroGroupBox2.Size = new System.Drawing.Size(737, 191);
            cylatroGroupBox2.TabIndex = 0;
            cylatroGroupBox2.TabStop = false;
            cylatroGroupBox2.Text = "TextGenerieren";
            // 
            // cylatroTextBox18
            // 
            cylatroTextBox18.Location = new System.Drawing.Point(117, 165);
            cylatroTextBox18.Name = "cylatroTextBox18";
            cylatroTextBox18.Size = new System.Drawing.Size(167, 20);
            cylatroTextBox18.TabIndex = 12;
            cylatroTextBox18.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged_1);
            // 
            // numericUpDown7
            // 
            numericUpDown7.Location = new System.Drawing.Point(117, 140);
            numericUpDown7.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            numericUpDown7.Name = "numericUpDown7";
            numericUpDown7.Size = new System.Drawing.Size(167, 20);
            numericUpDown7.TabIndex = 11;
            // 
            // lst_Lager
            // 
            lst_Lager.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lst_Lager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            lst_Lager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            lst_Lager.Filter = null;
            lst_Lager.FormattingEnabled = true;
            lst_Lager.ItemHeight = 17;
            lst_Lager.Location = new System.Drawing.Point(117, 80);
            lst_Lager.Name = "lst_Lager";
            lst_Lager.Size = new System.Drawing.Size(167, 23);
            lst_Lager.TabIndex = 9;
            lst_Lager.SelectedIndexChanged += new System.EventHandler(this.cmb_mitarbeiter_SelectedIndexChanged);
            // 
            // nud_VolumenProHoehe
            // 
            nud_VolumenProHoehe.DecimalPlaces = 3;
            nud_VolumenProHoehe.Location = new System.Drawing.Point(496, 138);
            nud_VolumenProHoehe.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            nud_VolumenProHoehe.Name = "nud_VolumenProHoehe";
            nud_VolumenProHoehe.Size = new System.Drawing.Size(120, 20);
            nud_VolumenProHoehe.TabIndex = 15;
            // 
            // nud_VolumenProBreite
            // 
            nud_VolumenProBreite.DecimalPlaces = 3;
            nud_VolumenProBreite.Location = new System.Drawing.Point(496, 111);
            nud_VolumenProBreite.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            nud_VolumenProBreite.Name = "nud_VolumenProBreite";
            nud_VolumenProBreite.Size = new System.Drawing.Size(120, 20);
            nud_VolumenProBreite.TabIndex = 14;
            // 
            // nud_Max_Volumen
            // 
            nud_Max_Volumen.DecimalPlaces = 3;
            nud_Max_Volumen.Location = new System.Drawing.Point(496, 81);
            nud_Max_Volumen.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            nud_Max_Volumen.Name = "nud_Max_Volumen";
            nud_Max_Volumen.Size = new System.Drawing.Size(120, 20);
            nud_Max_Volumen.TabIndex = 13;
            // 
            // nud_VolumenProTiefe
            // 
            nud_VolumenProTiefe.DecimalPlaces = 3;
            nud_VolumenProTiefe.Location = new System.Drawing.Point(117, 113);
            nud_VolumenProTiefe.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            nud_VolumenProTiefe.Name = "nud_VolumenProTiefe";
            nud_VolumenProTiefe.Size = new System.Drawing.Size(167, 20);
            nud_VolumenProTiefe.TabIndex = 10;
            // 
            // lbl_Lager
            // 
            lbl_Lager.AutoSize = true;
            lbl_Lager.Location = new System.Drawing.Point(10, 83);
            lbl_Lager.Name = "lbl_Lager";
            lbl_Lager.Size = new System.Drawing.Size(64, 13);
            lbl_Lager.TabIndex = 0;
            lbl_Lager.Text = "Lager:";
            // 
            // lbl_VolumenProL
            // 
            lbl_VolumenProL.AutoSize = true;
            lbl_VolumenProL.Location = new System.Drawing.Point(10, 168);
            lbl_VolumenProL.Name = "lbl_VolumenProL";
            lbl_VolumenProL.Size = new System.Drawing.Size(63, 13);
            lbl_VolumenProL.TabIndex = 0;
            lbl_VolumenProL.Text = "Volumen pro L";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(10, 142);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(97, 13);
            label17.TabIndex = 0;
            label17.Text = "Volumen pro Breite";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(317, 140);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(170, 13);
            label14.TabIndex = 0;
            label14.Text = "Volumen pro Höhe";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(317, 113);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(172, 13);
            label2.TabIndex = 0;
            label2.Text = "Breite";
            // 
            // lbl_Max_Volumen
            // 
            lbl_Max_Volumen.AutoSize = true;
            lbl_Max_Volumen.Location = new System.Drawing.Point(317, 83);
            lbl_Max_Volumen.Name = "lbl_Max_Volumen";
            lbl_Max_Volumen.Size = new System.Drawing.Size(173, 13);
            lbl_Max_Volumen.TabIndex = 0;
            lbl_Max_Volumen.Text = "Max. Volumen";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 115);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(98, 13);
            label5.TabIndex = 0;
            label5.Text = "Volumen pro Tiefe";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(371, 39);
            label1.TabIndex = 0;
            label1.Text = "Die folgenden Werte werden als Standardwerte\r\nfür alle neu erzeugten Lagerplätze übernommen.";
            // 
            // cylatroGroupBox1
            // 
            cylatroGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroGroupBox1.Controls.Add(numericUpDown8);
            cylatroGroupBox1.Controls.Add(numericUpDown6);
            cylatroGroupBox1.Controls.Add(numericUpDown4);
            cylatroGroupBox1.Controls.Add(numericUpDown1);
            cylatroGroupBox1.Controls.Add(label6);
            cylatroGroupBox1.Controls.Add(label7);
            cylatroGroupBox1.Controls.Add(label4);
            cylatroGroupBox1.Controls.Add(label3);
            cylatroGroupBox1.Controls.Add(cylatroTextBox17);
            cylatroGroupBox1.Controls.Add(cylatroTextBox8);
            cylatroGroupBox1.Controls.Add(cylatroTextBox1);
            cylatroGroupBox1.Controls.Add(cylatroTextBox2);
            cylatroGroupBox1.Controls.Add(cylatroTextBox5);
            cylatroGroupBox1.Controls.Add(cylatroTextBox16);
            cylatroGroupBox1.Controls.Add(cylatroTextBox13);
            cylatroGroupBox1.Controls.Add(cylatroTextBox7);
            cylatroGroupBox1.Controls.Add(cylatroTextBox3);
            cylatroGroupBox1.Controls.Add(cylatroTextBox4);
            cylatroGroupBox1.Controls.Add(cylatroTextBox6);
            cylatroGroupBox1.Controls.Add(cylatroTextBox14);
            cylatroGroupBox1.Location = new System.Drawing.Point(6, 6);
            cylatroGroupBox1.Name = "cylatroGroupBox1";
            cylatroGroupBox1.Size = new System.Drawing.Size(737, 159);
            cylatroGroupBox1.TabIndex = 0;
            cylatroGroupBox1.TabStop = false;
            cylatroGroupBox1.Text = "Platzplate A bis Z";
            // 
            // numericUpDown8
            // 
            numericUpDown8.Location = new System.Drawing.Point(374, 52);
            numericUpDown8.Name = "numericUpDown8";
            numericUpDown8.Size = new System.Drawing.Size(81, 20);
            numericUpDown8.TabIndex = 9;
            numericUpDown8.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // numericUpDown6
            // 
            numericUpDown6.Location = new System.Drawing.Point(274, 52);
            numericUpDown6.Name = "numericUpDown6";
            numericUpDown6.Size = new System.Drawing.Size(81, 20);
            numericUpDown6.TabIndex = 9;
            numericUpDown6.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // numericUpDown4
            // 
            numericUpDown4.Location = new System.Drawing.Point(174, 52);
            numericUpDown4.Name = "numericUpDown4";
            numericUpDown4.Size = new System.Drawing.Size(81, 20);
            numericUpDown4.TabIndex = 9;
            numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new System.Drawing.Point(74, 52);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(81, 20);
            numericUpDown1.TabIndex = 9;
            numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(44, 130);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(24, 13);
            label6.TabIndex = 0;
            label6.Text = "Anz";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(27, 19);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(38, 13);
            label7.TabIndex = 0;
            label7.Text = "vorher";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(23, 54);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(42, 13);
            label4.TabIndex = 0;
            label4.Text = "nachher";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(39, 90);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 13);
            label3.TabIndex = 0;
            label3.Text = "Von:";
            // 
            // cylatroTextBox17
            // 
            cylatroTextBox17.Location = new System.Drawing.Point(374, 127);
            cylatroTextBox17.Name = "cylatroTextBox17";
            cylatroTextBox17.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox17.TabIndex = 8;
            cylatroTextBox17.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox8
            // 
            cylatroTextBox8.Location = new System.Drawing.Point(374, 87);
            cylatroTextBox8.Name = "cylatroTextBox8";
            cylatroTextBox8.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox8.TabIndex = 7;
            cylatroTextBox8.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox1
            // 
            cylatroTextBox1.Enabled = false;
            cylatroTextBox1.Location = new System.Drawing.Point(74, 16);
            cylatroTextBox1.Name = "cylatroTextBox1";
            cylatroTextBox1.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox1.TabIndex = 0;
            // 
            // cylatroTextBox2
            // 
            cylatroTextBox2.Enabled = false;
            cylatroTextBox2.Location = new System.Drawing.Point(374, 16);
            cylatroTextBox2.Name = "cylatroTextBox2";
            cylatroTextBox2.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox2.TabIndex = 0;
            // 
            // cylatroTextBox5
            // 
            cylatroTextBox5.Location = new System.Drawing.Point(74, 87);
            cylatroTextBox5.Name = "cylatroTextBox5";
            cylatroTextBox5.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox5.TabIndex = 1;
            cylatroTextBox5.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox16
            // 
            cylatroTextBox16.Location = new System.Drawing.Point(274, 127);
            cylatroTextBox16.Name = "cylatroTextBox16";
            cylatroTextBox16.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox16.TabIndex = 6;
            cylatroTextBox16.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox13
            // 
            cylatroTextBox13.Location = new System.Drawing.Point(74, 127);
            cylatroTextBox13.Name = "cylatroTextBox13";
            cylatroTextBox13.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox13.TabIndex = 2;
            cylatroTextBox13.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox7
            // 
            cylatroTextBox7.Location = new System.Drawing.Point(274, 87);
            cylatroTextBox7.Name = "cylatroTextBox7";
            cylatroTextBox7.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox7.TabIndex = 5;
            cylatroTextBox7.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox3
            // 
            cylatroTextBox3.Enabled = false;
            cylatroTextBox3.Location = new System.Drawing.Point(174, 16);
            cylatroTextBox3.Name = "cylatroTextBox3";
            cylatroTextBox3.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox3.TabIndex = 0;
            // 
            // cylatroTextBox4
            // 
            cylatroTextBox4.Enabled = false;
            cylatroTextBox4.Location = new System.Drawing.Point(274, 16);
            cylatroTextBox4.Name = "cylatroTextBox4";
            cylatroTextBox4.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox4.TabIndex = 0;
            // 
            // cylatroTextBox6
            // 
            cylatroTextBox6.Location = new System.Drawing.Point(174, 87);
            cylatroTextBox6.Name = "cylatroTextBox6";
            cylatroTextBox6.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox6.TabIndex = 3;
            cylatroTextBox6.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTextBox14
            // 
            cylatroTextBox14.Location = new System.Drawing.Point(174, 127);
            cylatroTextBox14.Name = "cylatroTextBox14";
            cylatroTextBox14.Size = new System.Drawing.Size(81, 20);
            cylatroTextBox14.TabIndex = 4;
            cylatroTextBox14.TextChanged += new System.EventHandler(this.A_bis_Z_TextChanged);
            // 
            // cylatroTabPage7
            // 
            cylatroTabPage7.Controls.Add(jec_ListView1);
            cylatroTabPage7.ImageIndex = 0;
            cylatroTabPage7.Location = new System.Drawing.Point(4, 59);
            cylatroTabPage7.Name = "cylatroTabPage7";
            cylatroTabPage7.Padding = new System.Windows.Forms.Padding(3);
            cylatroTabPage7.Size = new System.Drawing.Size(749, 365);
            cylatroTabPage7.TabIndex = 1;
            cylatroTabPage7.Text = "Vorschau";
            cylatroTabPage7.UseVisualStyleBackColor = true;
            // 
            // jec_ListView1
            // 
            jec_ListView1.AllowColumnReorder = true;
            jec_ListView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            jec_ListView1.AutoresizeLastColumn = false;
            jec_ListView1.ColorsAvailable = null;
            jec_ListView1.ColorsEnabled = null;
            jec_ListView1.ContextMenuStrip = contextMenuStrip1;
            jec_ListView1.DoubleClickActivation = false;
            jec_ListView1.EditierbareTextBoxOhneEvent = false;
            jec_ListView1.FullRowSelect = true;
            jec_ListView1.GridLines = true;
            jec_ListView1.HideSelection = false;
            jec_ListView1.Location = new System.Drawing.Point(6, 6);
            jec_ListView1.ListViewID = 1;
            jec_ListView1.Name = "jec_ListView1";
            jec_ListView1.OptSQL = null;
            jec_ListView1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.none;
            jec_ListView1.Size = new System.Drawing.Size(737, 353);
            jec_ListView1.SQLFrame = null;
            jec_ListView1.SummaryControl = null;
            jec_ListView1.TabIndex = 0;
            jec_ListView1.URLtoHelp = "";
            jec_ListView1.UseCompatibleStateImageBehavior = false;
            jec_ListView1.UseCopyContextMenu = false;
            jec_ListView1.UseDatabase = true;
            jec_ListView1.View = System.Windows.Forms.View.Details;
            jec_ListView1.VirtualMode = true;
            jec_ListView1.VisibleRows = 60;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            löschenToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(169, 26);
            contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // löschenToolStripMenuItem
            // 
            löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            löschenToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            löschenToolStripMenuItem.Text = "aus der Vorschau löschen";
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "icons8_Treemap_48px.png");
            imageList1.Images.SetKeyName(1, "icons8_Wizard_48px.png");
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(btn_Ok);
            panel1.Controls.Add(btn_Cancel);
            panel1.Controls.Add(btn_generieren);
            panel1.Location = new System.Drawing.Point(0, 490);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(781, 44);
            panel1.TabIndex = 2;
            // 
            // btn_Ok
            // 
            btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            btn_Ok.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btn_Ok.Location = new System.Drawing.Point(583, 10);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new System.Drawing.Size(90, 23);
            btn_Ok.TabIndex = 19;
            btn_Ok.Text = "Übernehmen";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            btn_Cancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            btn_Cancel.Location = new System.Drawing.Point(679, 10);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new System.Drawing.Size(90, 23);
            btn_Cancel.TabIndex = 18;
            btn_Cancel.Text = "Abbruch";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // btn_generieren
            // 
            btn_generieren.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btn_generieren.Location = new System.Drawing.Point(12, 10);
            btn_generieren.Name = "btn_generieren";
            btn_generieren.Size = new System.Drawing.Size(75, 23);
            btn_generieren.TabIndex = 16;
            btn_generieren.Text = "Vorschau";
            btn_generieren.UseVisualStyleBackColor = true;
            btn_generieren.Click += new System.EventHandler(this.btn_generieren_Click);
            // 
            // btn_Hilfe
            // 
            btn_Hilfe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_Hilfe.FlatAppearance.BorderSize = 0;
            btn_Hilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_Hilfe.Image = ((System.Drawing.Image)(resources.GetObject("btn_generieren.Image")));
            btn_Hilfe.Location = new System.Drawing.Point(746, 12);
            btn_Hilfe.Name = "btn_Hilfe";
            btn_Hilfe.Size = new System.Drawing.Size(23, 23);
            btn_Hilfe.TabIndex = 10;
            btn_Hilfe.UseVisualStyleBackColor = true;
            btn_Hilfe.Click += new System.EventHandler(this.btn_Hilfe_Click);
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "Doppelte Lagerplätze löschen.";
            cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = "";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(781, 50);
            cylatroDialogHeader1.TabIndex = 0;
            cylatroDialogHeader1.Text = "Lagerplatz-Assistent";
            cylatroDialogHeader1.TextImage = global::melveFen.Properties.Resources.Wawi_Lagerplatz_Assistent;
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // WarenLagerPlatzAssistent
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(781, 535);
            Controls.Add(btn_Hilfe);
            Controls.Add(panel1);
            Controls.Add(cylatroTabControl1);
            Controls.Add(cylatroDialogHeader1);
            MinimumSize = new System.Drawing.Size(797, 573);
            Name = "WarenLagerPlatzAssistent";
            Text = "WarenLagerPlatzAssistent";
            cylatroTabControl1.ResumeLayout(false);
            cylatroTabPage1.ResumeLayout(false);
            cylatroGroupBox2.ResumeLayout(false);
            cylatroGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown7).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProHoehe).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProBreite).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_Max_Volumen).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_VolumenProTiefe).EndInit();
            cylatroGroupBox1.ResumeLayout(false);
            cylatroGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown8).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown6).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown4).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            cylatroTabPage7.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Loads the warehouse by key, then sets up each of the four dimensions (Gang, Regal,
        /// Spalte and Ebene boxes) from its Zahlen_* settings. "J" means active, and "numerisch"
        /// means numbers, otherwise letters.
        /// </summary>
        public WarenLagerPlatzAssistent(string kWarenLager)
        {
            // Creates the controls and attaches the handlers. The range setup further down depends
            // on those handlers running as each Text and Value is assigned.
            InitializeComponent();
            // These four boxes only show the captions loaded below. They are disabled in the
            // designer and are not wired to any range handler.
            cylatroTextBox4.BackColor = System.Drawing.Color.White;
            cylatroTextBox3.BackColor = System.Drawing.Color.White;
            cylatroTextBox1.BackColor = System.Drawing.Color.White;
            cylatroTextBox2.BackColor = System.Drawing.Color.White;
            _dbWarenLager = new dbWarenLager();
            // The key is set before select, so select reads the row for this warehouse.
            _dbWarenLager.set("kWarenlager", kWarenLager);
            _dbWarenLager.select("kWarenlager", kWarenLager);
            _Warenlager = _dbWarenLager.get("Warenlager");
            // Filling the marketplace list can raise SelectedIndexChanged, which reads
            // _dbWarenLager. That is why the warehouse is loaded first.
            lst_Lager.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.AmazonAlleLager);
            // The captions for the four dimensions come from the warehouse's Gang, Regal, Spalte
            // and Ebene columns. They are for display only; the ranges are taken from the Von/Bis
            // boxes.
            cylatroTextBox1.Text = _dbWarenLager.get("Gang");
            cylatroTextBox3.Text = _dbWarenLager.get("Regal");
            cylatroTextBox4.Text = _dbWarenLager.get("Spalte");
            cylatroTextBox2.Text = _dbWarenLager.get("Ebene");
            // Holds the Gang dimension's settings. Both range handlers cast a box's Tag to this
            // type, so each of the eight boxes needs its tag before its text is first set.
            LagerAssistentTagObjekt tag = new LagerAssistentTagObjekt();
            // Only the exact string "J" activates the dimension. An empty value, a lowercase "j"
            // or any other text leaves it inactive.
            tag.Aktiv = (_dbWarenLager.get("Zahlen_NachVorne") == "J");
            // Only the exact string "numerisch" selects numbers. Any other type value, including
            // an empty one, makes the dimension use letters.
            tag.Nummer = (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch");
            // An empty width setting leaves AnzahlStellen at its default. A non-numeric one makes
            // Int32.Parse throw, and the dialog is not created.
            if (_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen") != "")
            {
                tag.AnzahlStellen = Int32.Parse(_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen"));
            }
            cylatroTextBox5.Tag = tag;
            cylatroTextBox13.Tag = tag;
            // An active dimension gets a sample range. An inactive one keeps its Von and Bis boxes
            // empty.
            if (tag.Aktiv)
            {
                if (tag.Nummer)
                {
                    // Setting Von to "1" fires A_bis_Z_TextChanged while the count is still 0, so
                    // the Von case leaves Bis alone. Setting Bis to "3" then sets the count to 3 -
                    // 1 + 1 = 3, and its ValueChanged rewrites Bis as 1 + 3 - 1 = "3".
                    cylatroTextBox5.Text = "1";
                    cylatroTextBox13.Text = "3";
                }
                else
                {
                    // Letter start values go through the same chain of events as numbers, but
                    // through the letter branch of each handler. That branch writes Bis from Von
                    // even while the count is still 0.
                    cylatroTextBox5.Text = "A";
                    cylatroTextBox13.Text = "C";
                }
                // Setting Value to 10 raises numericUpDown1_ValueChanged, which overwrites the Bis
                // text set just above with Von + 10 - 1. For numbers that gives Bis "10" instead
                // of "3". The order matters: Von must already hold text, or that handler's parse
                // fails.
                numericUpDown1.Value = 10;
            }
            else
            {
                // Inactive dimensions are disabled. Their count boxes keep their default value, so
                // ValueChanged never fires for them from here.
                cylatroTextBox5.Enabled = false;
                cylatroTextBox13.Enabled = false;
                numericUpDown1.Enabled = false;
            }
            // A fresh tag for each dimension. Sharing one object would mix up the Aktiv and Nummer
            // flags between dimensions.
            tag =
                new LagerAssistentTagObjekt();
            // The same pattern for the Regal dimension (Zahlen_NachLinks), on boxes 6 and 14 and
            // numericUpDown4.
            tag.Aktiv = (_dbWarenLager.get("Zahlen_NachLinks") == "J");
            tag.Nummer = (_dbWarenLager.get("Zahlen_NachLinks_Typ") == "numerisch");
            if (_dbWarenLager.get("Zahlen_NachLinks_Anzahl_Stellen") != "")
            {
                tag.AnzahlStellen = Int32.Parse(_dbWarenLager.get("Zahlen_NachLinks_Anzahl_Stellen"));
            }
            cylatroTextBox6.Tag = tag;
            cylatroTextBox14.Tag = tag;
            if (tag.Aktiv)
            {
                if (tag.Nummer)
                {
                    cylatroTextBox6.Text = "1";
                    cylatroTextBox14.Text = "3";
                }
                else
                {
                    cylatroTextBox6.Text = "A";
                    cylatroTextBox14.Text = "C";
                }
                // As for Gang, this count of 10 replaces the sample Bis, so a numeric Regal ends
                // with Von "1" and Bis "10".
                numericUpDown4.Value = 10;
            }
            else
            {
                cylatroTextBox6.Enabled = false;
                cylatroTextBox14.Enabled = false;
                numericUpDown4.Enabled = false;
            }
            // The same pattern for the Platz dimension (Zahlen_NachOben), on boxes 7 and 16 and
            // numericUpDown6.
            tag = new LagerAssistentTagObjekt();
            tag.Aktiv = (_dbWarenLager.get("Zahlen_NachOben") == "J");
            tag.Nummer = (_dbWarenLager.get("Zahlen_NachOben_Typ") == "numerisch");
            if (_dbWarenLager.get("Zahlen_NachOben_Anzahl_Stellen") != "")
            {
                tag.AnzahlStellen = Int32.Parse(_dbWarenLager.get("Zahlen_NachOben_Anzahl_Stellen"));
            }
            cylatroTextBox7.Tag = tag;
            cylatroTextBox16.Tag = tag;
            if (tag.Aktiv)
            {
                if (tag.Nummer)
                {
                    cylatroTextBox7.Text = "1";
                    cylatroTextBox16.Text = "3";
                }
                else
                {
                    cylatroTextBox7.Text = "A";
                    cylatroTextBox16.Text = "C";
                }
                numericUpDown6.Value = 10;
            }
            else
            {
                cylatroTextBox7.Enabled = false;
                cylatroTextBox16.Enabled = false;
                numericUpDown6.Enabled = false;
            }
            // The same pattern for the Ebene dimension (Zahlen_NachHinten), on boxes 8 and 17 and
            // numericUpDown8.
            tag = new LagerAssistentTagObjekt();
            tag.Aktiv = (_dbWarenLager.get("Zahlen_NachHinten") == "J");
            tag.Nummer = (_dbWarenLager.get("Zahlen_NachHinten_Typ") == "numerisch");
            if (_dbWarenLager.get("Zahlen_NachHinten_Anzahl_Stellen") != "")
            {
                tag.AnzahlStellen = Int32.Parse(_dbWarenLager.get("Zahlen_NachHinten_Anzahl_Stellen"));
            }
            cylatroTextBox8.Tag = tag;
            cylatroTextBox17.Tag = tag;
            if (tag.Aktiv)
            {
                if (tag.Nummer)
                {
                    cylatroTextBox8.Text = "1";
                    cylatroTextBox17.Text = "3";
                }
                else
                {
                    cylatroTextBox8.Text = "A";
                    cylatroTextBox17.Text = "C";
                }
                numericUpDown8.Value = 10;
            }
            else
            {
                cylatroTextBox8.Enabled = false;
                cylatroTextBox17.Enabled = false;
                numericUpDown8.Enabled = false;
            }
            // Runtime settings override the designer. The list is filled by hand (not virtual) and
            // does not load from the database.
            jec_ListView1.ListViewID = 9999;
            jec_ListView1.UseDatabase = false;
            jec_ListView1.SettingsColumnAvailable = SettingsColumn.menu;
            // Virtual mode must be off because the preview calls Items.Add, which a WinForms
            // ListView rejects with InvalidOperationException while it is in virtual mode.
            jec_ListView1.VirtualMode = false;
            List<cylatroListViewHeader> headerList = new List<cylatroListViewHeader>();
            // The column order fixes the subitem indexes used when filling rows: 1 holds the
            // warehouse name, 2 the marketplace, 3 the deposit text and 4 the maximum weight.
            cylatroListViewHeader jH = new talteNor.cylatroListViewHeader(1, 0, "Lagerplatz", "");
            jH.Sortable = false; jH.Removable = false; jH.orderBy = OrderBy.SortierungNone;
            headerList.Add(jH);
            // Captions are fixed text. The preview fills the columns by subitem index, not by
            // caption, so renaming a caption does not change which value lands there.
            jH = new talteNor.cylatroListViewHeader(2, 1, "Sprache", "");
            jH.Sortable = false; jH.Removable = false; jH.orderBy = OrderBy.SortierungAufsteigend;
            headerList.Add(jH);
            jH = new talteNor.cylatroListViewHeader(3, 2, "Marktplatz", "");
            jH.Sortable = false; jH.Removable = false; jH.orderBy = OrderBy.SortierungAufsteigend;
            headerList.Add(jH);
            jH = new talteNor.cylatroListViewHeader(4, 3, "Class", "");
            jH.Sortable = false; jH.Removable = false; jH.orderBy = OrderBy.SortierungAufsteigend;
            headerList.Add(jH);
            jH = new talteNor.cylatroListViewHeader(5, 4, "Pfand", "");
            jH.Sortable = false; jH.Removable = false; jH.orderBy = OrderBy.SortierungAufsteigend;
            headerList.Add(jH);
            // Registers the five headers under the runtime ListViewID 9999. The two calls after it
            // build and show the columns.
            jec_ListView1.setListViewHeader(headerList, jec_ListView1.ListViewID);
            jec_ListView1.generateEnabledHeaders();
            // The preview pads each row to Columns.Count subitems, so these calls must have
            // created the columns before the first preview.
            jec_ListView1.showHeaders();
        }
        /// <summary>
        /// Loads the stored defaults for the selected warehouse and marketplace into the fields.
        /// </summary>
        private void cmb_mitarbeiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new object for each selection, so values from the previous marketplace are not
            // carried into the lookup.
            _dbWarenLagerPlatzDefault = new dbWarenLagerPlatzDefault();
            _dbWarenLagerPlatzDefault.set("kWarenLager", _dbWarenLager.get("kWarenLager"));
            // This cast and the lookup run outside the try below. With nothing selected, or when
            // the query fails, the exception leaves the event handler instead of being ignored.
            _dbWarenLagerPlatzDefault.set("Marktplatz", ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value);
            // Reads the default row that matches both keys set above, the warehouse and the
            // marketplace.
            _dbWarenLagerPlatzDefault.select2PK("kWarenLager", "Marktplatz");
            // The fields are filled in order, and the first value that fails to parse or is out of
            // range stops the rest. Later fields then keep their previous values. With no stored
            // default, the empty strings fail at once and nothing changes.
            try
            {
                nud_VolumenProTiefe.Value = Decimal.Parse(_dbWarenLagerPlatzDefault.get("Depth"));
                // MaxWeight must be an integer string. A decimal string fails here and also skips
                // the volume, size and deposit fields.
                numericUpDown7.Value = Int32.Parse(_dbWarenLagerPlatzDefault.get("MaxWeight"));
                nud_Max_Volumen.Value = Decimal.Parse(_dbWarenLagerPlatzDefault.get("Volume"));
                nud_VolumenProBreite.Value = Decimal.Parse(_dbWarenLagerPlatzDefault.get("Width"));
                nud_VolumenProHoehe.Value = Decimal.Parse(_dbWarenLagerPlatzDefault.get("Height"));
                cylatroTextBox18.Text = _dbWarenLagerPlatzDefault.get("Pfand");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Context menu of the preview list. Its single item removes the selected rows from the
        /// preview only; nothing is deleted in the database.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item is matched by its Name, not by its displayed text.
            if (e.ClickedItem.Name == "löschenToolStripMenuItem")
            {
                // Selected rows are removed from the highest index down, so the indexes still to
                // be removed stay valid.
                for (int i = jec_ListView1.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    jec_ListView1.Items.RemoveAt(jec_ListView1.SelectedIndices[i]);
                }
            }
        }
        /// <summary>
        /// Shared TextChanged handler for all eight Von/Bis boxes. It checks the input against the
        /// dimension's tag and keeps the count box and the other end of the range in step. Setting
        /// Text or Value here raises further events, so one keystroke can run this handler several
        /// times.
        /// </summary>
        private void A_bis_Z_TextChanged(object sender, EventArgs e)
        {
            // This handler is wired only to TextBox controls, so the cast holds. The sender is
            // whichever of the eight Von/Bis boxes changed.
            TextBox cylatro = (TextBox)sender;
            // Clearing a box, including the clears done after the error messages below, re-enters
            // this handler. Returning on empty text ends that cycle.
            if (cylatro.Text == "")
            {
                return;
            }
            // The Von and Bis boxes of one dimension share the same tag object, set in the
            // constructor.
            LagerAssistentTagObjekt tag = (LagerAssistentTagObjekt)cylatro.Tag;
            // Wenn Feld aktiv ist
            if (tag.Aktiv)
            {
                // Zahlen
                if (tag.Nummer)
                {
                    // Wert muss Zahl sein
                    try
                    {
                        // The parse only checks that the input is an integer. Values outside the
                        // Int32 range are rejected the same way.
                        Int32.Parse(cylatro.Text);
                    }
                    catch (Exception)
                    {
                        cylatroMessageBox.Show("Der gewünschte Wert muss eine ganze Zahl sein.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        cylatro.Text = "";
                        return;
                    }
                    // -1 is only a starting value. Each case parses Von, and Bis where it needs
                    // it, before using them.
                    int Von = -1;
                    int Bis = -1;
                    // The cases are keyed on the designer Name strings. A renamed box falls
                    // through every case, and its edits then no longer update the count or the
                    // partner box.
                    switch (cylatro.Name)
                    {
                        #region Zahlen
                        case "cylatroTextBox5":
                            // A count of zero leaves Bis unchanged when Von is edited.
                            if (numericUpDown1.Value > 0)
                            {
                                Von = Int32.Parse(cylatroTextBox5.Text);
                                // This writes Von plus count, without the minus one. The new Bis
                                // text fires this handler again for the Bis box, which sets the
                                // count to Bis - Von + 1. That in turn fires
                                // numericUpDown1_ValueChanged, which rewrites Bis as Von + count -
                                // 1. Example: Von 1 with count 10 writes Bis 11, which sets the
                                // count to 11, which writes Bis 11 again and stops. The result is
                                // Bis 11 and count 11.
                                cylatroTextBox13.Text =
                                    (Von + Int32.Parse(numericUpDown1.Value.ToString())).ToString();
                            }
                            break;
                        case "cylatroTextBox13":
                            // Von is parsed here without a check. If the Von box is empty while
                            // Bis is edited, this throws FormatException out of the event handler,
                            // because only the parse of the sender's own text above is caught.
                            Von = Int32.Parse(cylatroTextBox5.Text);
                            Bis = Int32.Parse(cylatroTextBox13.Text);
                            // A Bis of zero or less does not change the count.
                            if (Bis > 0)
                            {
                                // Setting Value raises ValueChanged, which rewrites the Bis box
                                // from Von and the new count. If the result falls outside the
                                // NumericUpDown range (for example Bis below Von gives zero or
                                // less), the assignment throws, because this switch has no try.
                                numericUpDown1.Value = (Bis - Von) + 1;
                            }
                            break;
                        // The remaining cases repeat the Von/Bis pair logic for Regal (6 and 14),
                        // Platz (7 and 16) and Ebene (8 and 17).
                        case "cylatroTextBox6":
                            if (numericUpDown4.Value > 0)
                            {
                                Von = Int32.Parse(cylatroTextBox6.Text);
                                cylatroTextBox14.Text =
                                    (Von + Int32.Parse(numericUpDown4.Value.ToString())).ToString();
                            }
                            break;
                        case "cylatroTextBox14":
                            Von = Int32.Parse(cylatroTextBox6.Text);
                            Bis = Int32.Parse(cylatroTextBox14.Text);
                            if (Bis > 0)
                            {
                                // With the default count range of 0 to 100, a range longer than
                                // 100 cannot be entered here. For example, Von 1 and Bis 150 give
                                // a count of 150, and the assignment throws.
                                numericUpDown4.Value = (Bis - Von) + 1;
                            }
                            break;
                        case "cylatroTextBox7":
                            if (numericUpDown6.Value > 0)
                            {
                                Von = Int32.Parse(cylatroTextBox7.Text);
                                cylatroTextBox16.Text =
                                    (Von + Int32.Parse(numericUpDown6.Value.ToString())).ToString();
                            }
                            break;
                        case "cylatroTextBox16":
                            Von = Int32.Parse(cylatroTextBox7.Text);
                            Bis = Int32.Parse(cylatroTextBox16.Text);
                            if (Bis > 0)
                            {
                                numericUpDown6.Value = (Bis - Von) + 1;
                            }
                            break;
                        case "cylatroTextBox8":
                            if (numericUpDown8.Value > 0)
                            {
                                Von = Int32.Parse(cylatroTextBox8.Text);
                                cylatroTextBox17.Text =
                                    (Von + Int32.Parse(numericUpDown8.Value.ToString())).ToString();
                            }
                            break;
                        case "cylatroTextBox17":
                            Von = Int32.Parse(cylatroTextBox8.Text);
                            Bis = Int32.Parse(cylatroTextBox17.Text);
                            if (Bis > 0)
                            {
                                numericUpDown8.Value = (Bis - Von) + 1;
                            }
                            break;
                            #endregion
                    }
                    // Returning here keeps numeric input out of the letter checks below.
                    return;
                }
                // Buchstaben
                if (cylatro.Text.Length > 1)
                {
                    // Only a single character is accepted. Typing a second character shows this
                    // message and clears the box.
                    cylatroMessageBox.Show("Der gewünschte Wert muss ein Buchstabe zwischen A und ZZ sein.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cylatro.Text = "";
                    return;
                }
                // Digits and punctuation are rejected. Other letters, including non-ASCII ones,
                // pass this check.
                if (!char.IsLetterOrDigit(cylatro.Text[0]) || char.IsDigit(cylatro.Text[0]))
                {
                    cylatroMessageBox.Show("Der gewünschte Wert muss ein Buchstabe zwischen A und Z sein.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cylatro.Text = "";
                    return;
                }
                if (cylatro.Text != cylatro.Text.ToUpper())
                {
                    // Uppercasing reassigns Text, which re-enters this handler with the uppercase
                    // letter. The handler then returns here, because the text already equals its
                    // uppercase form.
                    cylatro.Text = cylatro.Text.ToUpper();
                }
                // As in the numeric branch, -1 is never used before a case assigns a parsed value.
                int VonInt32 = -1;
                int BisInt32 = -1;
                // The same Name-keyed cases as the numeric switch, but each letter is converted
                // through cylatroASCII before the arithmetic.
                switch (cylatro.Name)
                {
                    case "cylatroTextBox5":
                        // String2ASCII and ASCII2String turn a letter into an integer string and
                        // back, so letter ranges use the same arithmetic as number ranges. Unlike
                        // the numeric branch, this runs even when the count is zero.
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox5.Text));
                        cylatroTextBox13.Text =
                            cylatroASCII.ASCII2String((VonInt32 + Int32.Parse(numericUpDown1.Value.ToString())).ToString());
                        break;
                    case "cylatroTextBox13":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox5.Text));
                        BisInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox13.Text));
                        // The count is the distance between the converted Bis and Von values plus
                        // one. If Bis lies more than one step before Von, the result is negative,
                        // below the count box's minimum of 0, and the assignment throws.
                        numericUpDown1.Value = (BisInt32 - VonInt32) + 1;
                        break;
                    case "cylatroTextBox6":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox6.Text));
                        cylatroTextBox14.Text =
                            cylatroASCII.ASCII2String((VonInt32 + Int32.Parse(numericUpDown4.Value.ToString())).ToString());
                        break;
                    case "cylatroTextBox14":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox6.Text));
                        BisInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox14.Text));
                        numericUpDown4.Value = (BisInt32 - VonInt32) + 1;
                        break;
                    case "cylatroTextBox7":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox7.Text));
                        cylatroTextBox16.Text =
                            cylatroASCII.ASCII2String((VonInt32 + Int32.Parse(numericUpDown6.Value.ToString())).ToString());
                        break;
                    case "cylatroTextBox16":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox7.Text));
                        BisInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox16.Text));
                        numericUpDown6.Value = (BisInt32 - VonInt32) + 1;
                        break;
                    case "cylatroTextBox8":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox8.Text));
                        cylatroTextBox17.Text =
                            cylatroASCII.ASCII2String((VonInt32 + Int32.Parse(numericUpDown8.Value.ToString())).ToString());
                        break;
                    case "cylatroTextBox17":
                        VonInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox8.Text));
                        BisInt32 = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox17.Text));
                        numericUpDown8.Value = (BisInt32 - VonInt32) + 1;
                        break;
                }
                // Ends the letter branch, so the message for an inactive dimension below is not
                // shown.
                return;
            }
            // This is reached only when the dimension is inactive. Inactive boxes are disabled in
            // the constructor, so this path normally runs only when code sets their text.
            cylatroMessageBox.Show("Zuerst unten unter Platzplan A bis Z aktivieren.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            cylatro.Text = "";
        }
        /// <summary>
        /// TextChanged handler for the deposit box. It runs on every change, so each character
        /// typed past 255 shows the message again.
        /// </summary>
        private void A_bis_Z_TextChanged_1(object sender, EventArgs e)
        {
            // This only warns. The text is kept and saved as it is.
            if (cylatroTextBox18.Text.Length > 255)
            {
                cylatroMessageBox.Show("Maximale Länge von Pfandspalte überschritten", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Shared ValueChanged handler for the four count boxes. It always rewrites the matching
        /// Bis box as Von + count - 1.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown raises ValueChanged only when the value actually changes, and this
            // ends the back-and-forth with A_bis_Z_TextChanged. Example: with Von 1, changing the
            // count from 10 to 12 writes Bis "12". The Bis handler computes 12 - 1 + 1 = 12, which
            // equals the current value, so no further event follows.
            NumericUpDown cylatro = ((NumericUpDown)sender);
            LagerAssistentTagObjekt tag;
            int Von = -1;
            switch (cylatro.Name)
            {
                #region Zahlen
                case "numericUpDown1":
                    // The tag is read from the Von box, which shares it with the Bis box. Both
                    // boxes and the count therefore follow the same Nummer flag.
                    tag = (LagerAssistentTagObjekt)cylatroTextBox5.Tag;
                    if (tag.Nummer)
                    {
                        Von = Int32.Parse(cylatroTextBox5.Text);
                        // Bis is always Von + count - 1. Example: Von 1 with count 10 gives Bis
                        // 10. Von is parsed from the text box with no guard, so an empty Von box
                        // throws here.
                        cylatroTextBox13.Text =
                            (Von + numericUpDown1.Value - 1).ToString();
                    }
                    else
                    {
                        // The letter variant goes through the ASCII helpers. The tag's Nummer
                        // flag, not the contents of the box, chooses which branch runs.
                        Von = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox5.Text));
                        cylatroTextBox13.Text =
                            cylatroASCII.ASCII2String((Von + numericUpDown1.Value - 1).ToString());
                    }
                    break;
                // The other three cases repeat this for Regal, Platz and Ebene, each with its own
                // Von and Bis boxes.
                case "numericUpDown4":
                    tag = (LagerAssistentTagObjekt)cylatroTextBox6.Tag;
                    if (tag.Nummer)
                    {
                        Von = Int32.Parse(cylatroTextBox6.Text);
                        cylatroTextBox14.Text =
                            (Von + numericUpDown4.Value - 1).ToString();
                    }
                    else
                    {
                        Von = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox6.Text));
                        cylatroTextBox14.Text =
                            cylatroASCII.ASCII2String((Von + numericUpDown4.Value - 1).ToString());
                    }
                    break;
                case "numericUpDown6":
                    tag = (LagerAssistentTagObjekt)cylatroTextBox7.Tag;
                    if (tag.Nummer)
                    {
                        Von = Int32.Parse(cylatroTextBox7.Text);
                        cylatroTextBox16.Text =
                            (Von + numericUpDown6.Value - 1).ToString();
                    }
                    else
                    {
                        Von = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox7.Text));
                        cylatroTextBox16.Text =
                            cylatroASCII.ASCII2String((Von + numericUpDown6.Value - 1).ToString());
                    }
                    break;
                case "numericUpDown8":
                    tag = (LagerAssistentTagObjekt)cylatroTextBox8.Tag;
                    if (tag.Nummer)
                    {
                        Von = Int32.Parse(cylatroTextBox8.Text);
                        cylatroTextBox17.Text =
                            (Von + numericUpDown8.Value - 1).ToString();
                    }
                    else
                    {
                        Von = Int32.Parse(cylatroASCII.String2ASCII(cylatroTextBox8.Text));
                        cylatroTextBox17.Text =
                            cylatroASCII.ASCII2String((Von + numericUpDown8.Value - 1).ToString());
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Cancel closes with Abort, not Cancel. Nothing has been saved at this point.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }
        /// <summary>
        /// The designer item keeps Items non-empty, so Count - 1 is a valid index. That item's text
        /// does not contain "abbrechen", so it stays.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // When the menu closes, a trailing item whose text contains "abbrechen" is removed.
            // The menu built here never adds such an item.
            if (contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Text.Contains("abbrechen"))
            {
                contextMenuStrip1.Items.RemoveAt(contextMenuStrip1.Items.Count - 1);
            }
        }
        private void btn_Hilfe_Click(object sender, EventArgs e)
        {
            // Passes the help address to Process.Start. Any exception from starting the process
            // leaves the click handler.
            System.Diagnostics.Process.Start("https://hilfe.example/lagerplatz-assistent.html");
        }
        /// <summary>
        /// Builds the preview from the current state. It reads the range boxes, the warehouse's
        /// Zahlen and Ansteigend settings, the marketplace selection, the deposit text and the
        /// maximum weight, and replaces the list's contents with one row per generated bin.
        /// </summary>
        private void btn_generieren_Click(object sender, EventArgs e)
        {
            // -1 marks an inactive dimension. Every loop then runs zero times for it.
            int Diff_ZahlenNachVorne = -1;
            int Diff_ZahlenNachLinks = -1;
            int Diff_ZahlenNachOben = -1;
            int Diff_ZahlenNachHinten = -1;


            int intVorne = -1;
            int intLinks = -1;
            int intOben = -1;
            int intHinten = -1;

            // Every preview starts from an empty list, so earlier manual deletions are lost.
            jec_ListView1.Items.Clear();

            // Encoding.ASCII turns any non-ASCII character into "?" (code 63). A letter such as Ä
            // in a range box is therefore treated as that code.
            System.Text.Encoding ascii = System.Text.Encoding.ASCII;
            ListViewItem ListView = new ListViewItem();
            for (int i = 1; i < jec_ListView1.Columns.Count; i++)
            {
                ListView.SubItems.Add(new ListViewItem.ListViewSubItem());
            }

            DBObjekt _DbWarenLagerPlatz = new DBObjekt();


            // Only the range parsing is guarded. Empty or non-numeric Von/Bis text ends the
            // preview here with a message. Exceptions thrown later inside the loops propagate.
            try
            {
                // Berechne Unterschied Anzahl Vornenummern
                if (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch")
                {
                    // Unlike the other three dimensions, Gang is parsed without checking
                    // Zahlen_NachVorne. An inactive Gang has empty boxes, so the parse throws and
                    // the preview stops with the message below.
                    Diff_ZahlenNachVorne = (Int32.Parse(cylatroTextBox13.Text) -
                        Int32.Parse(cylatroTextBox5.Text)) + 1;
                    // For numbers, the start is the Von value itself and x counts up from it. Von
                    // 5 and Bis 7 give Diff 3 and Gang values 5, 6 and 7.
                    intVorne = Int32.Parse(cylatroTextBox5.Text);
                }
                else
                {
                    // For letters, only the first ASCII byte of each box counts. Example: Von "A"
                    // and Bis "C" give 67 - 65 + 1 = 3 bins. An empty box makes the indexer throw,
                    // and the catch below handles that.
                    Diff_ZahlenNachVorne = (ascii.GetBytes(cylatroTextBox13.Text)[0] -
                        ascii.GetBytes(cylatroTextBox5.Text)[0]) + 1;
                    // intVorne holds the character code, not the letter's position. The loops add
                    // x to it and turn it back into a character with Convert.ToByte.
                    intVorne = ascii.GetBytes(cylatroTextBox5.Text)[0];
                }
                // Berechne Unterschied Anzahl nach Links
                if (_dbWarenLager.get("Zahlen_NachLinks") == "J")
                {
                    // Regal, Platz and Ebene are read only when they are active. Otherwise both
                    // their count and their start stay at -1.
                    if (_dbWarenLager.get("Zahlen_NachLinks_Typ") == "numerisch")
                    {
                        // An inverted range is not caught as an error. Von 5 and Bis 3 parse
                        // without trouble and give 3 - 5 + 1 = -1, so that level adds no rows and
                        // no message is shown.
                        Diff_ZahlenNachLinks = (Int32.Parse(cylatroTextBox14.Text) -
                            Int32.Parse(cylatroTextBox6.Text)) + 1;
                        intLinks = Int32.Parse(cylatroTextBox6.Text);
                    }
                    else
                    {
                        Diff_ZahlenNachLinks = (ascii.GetBytes(cylatroTextBox14.Text)[0] -
                            ascii.GetBytes(cylatroTextBox6.Text)[0]) + 1;
                        intLinks = ascii.GetBytes(cylatroTextBox6.Text)[0];
                    }
                }
                // Berechne Unterschied Anzahl nach Oben
                if (_dbWarenLager.get("Zahlen_NachOben") == "J")
                {
                    if (_dbWarenLager.get("Zahlen_NachOben_Typ") == "numerisch")
                    {
                        Diff_ZahlenNachOben = (Int32.Parse(cylatroTextBox16.Text) -
                            Int32.Parse(cylatroTextBox7.Text)) + 1;
                        intOben = Int32.Parse(cylatroTextBox7.Text);
                    }
                    else
                    {
                        Diff_ZahlenNachOben = (ascii.GetBytes(cylatroTextBox16.Text)[0] -
                            ascii.GetBytes(cylatroTextBox7.Text)[0]) + 1;
                        intOben = ascii.GetBytes(cylatroTextBox7.Text)[0];
                    }
                }
                // Berechne Unterschied Anzahl nach Hinten
                if (_dbWarenLager.get("Zahlen_NachHinten") == "J")
                {
                    if (_dbWarenLager.get("Zahlen_NachHinten_Typ") == "numerisch")
                    {
                        Diff_ZahlenNachHinten = (Int32.Parse(cylatroTextBox17.Text) -
                            Int32.Parse(cylatroTextBox8.Text)) + 1;
                        intHinten = Int32.Parse(cylatroTextBox8.Text);

                    }
                    else
                    {
                        Diff_ZahlenNachHinten = (ascii.GetBytes(cylatroTextBox17.Text)[0] -
                            ascii.GetBytes(cylatroTextBox8.Text)[0]) + 1;
                        intHinten = ascii.GetBytes(cylatroTextBox8.Text)[0];
                    }
                }
            }
            catch (Exception)
            {
                // Shown for any exception in the block above. It then returns before the list is
                // refilled; the list was already cleared at the start of this method.
                cylatroMessageBox.Show("Es wurde kein Von-Wert oder Bis-Wert angegeben.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            // The nesting depth follows the Ansteigend flags. Each level either loops over its
            // range or emits one bin per combination of the outer levels. A dimension that stays
            // at -1 makes its loop run zero times, so it yields no bins at all.
            for (int x = 0; x < Diff_ZahlenNachVorne; x++)
            {
                // If AnsteigendNachlinks is not "J", only Gang varies and every bin carries just
                // the Gang part of the label.
                if (_dbWarenLager.get("AnsteigendNachlinks") == "J")
                {
                    // The nesting order fixes the row order: Gang varies slowest and the innermost
                    // used dimension fastest. Gang 1 to 2 with Regal 1 to 3 gives the order 1-1,
                    // 1-2, 1-3, 2-1, 2-2, 2-3.
                    for (int y = 0; y < Diff_ZahlenNachLinks; y++)
                    {
                        if (_dbWarenLager.get("AnsteigendNachoben") == "J")
                        {
                            // Each combination gets a fresh ListViewItem and DBObjekt. Reusing one
                            // would make every row share the same Tag and text.
                            for (int z = 0; z < Diff_ZahlenNachOben; z++)
                            {
                                if (_dbWarenLager.get("AnsteigendNachhinten") == "J")
                                {
                                    for (int h = 0; h < Diff_ZahlenNachHinten; h++)
                                    {
                                        // DoEvents keeps the window painting during long runs. It
                                        // also lets other handlers, such as a second preview click
                                        // or Übernehmen, run in the middle of this loop.
                                        System.Windows.Forms.Application.DoEvents();
                                        ListView = new ListViewItem();
                                        // Pads the item with empty subitems so indexes 1 to 4
                                        // exist. With the five columns set up in the constructor,
                                        // that is four added subitems.
                                        for (int i = 1; i < jec_ListView1.Columns.Count; i++)
                                        {
                                            ListView.SubItems.Add(new ListViewItem.ListViewSubItem());
                                        }
                                        _DbWarenLagerPlatz = new DBObjekt();
                                        // The column list only describes fields for this in-memory
                                        // object. Btn_Ok_Click later copies Gang, Regal, Platz,
                                        // Ebene, Lagerplatz and kWarenLager out of it.
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Gang", "varchar", 255, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Regal", "int", 0, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Platz", "int", 0, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Ebene", "int", 0, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Pfand", "int", 0, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Lagerplatz", "int", 0, false, false, false));
                                        _DbWarenLagerPlatz.addRow(new DBSpalte("Marktplatz", "int", 0, false, false, false));
                                        // These are raw offsets from the start values. For letter
                                        // ranges they are character codes, not the letters.
                                        _DbWarenLagerPlatz.set("Gang", (x + intVorne));
                                        _DbWarenLagerPlatz.set("Regal", (y + intLinks));
                                        _DbWarenLagerPlatz.set("Platz", (z + intOben));
                                        _DbWarenLagerPlatz.set("Ebene", (h + intHinten));
                                        // The warehouse key is carried in the DBObjekt, and
                                        // Btn_Ok_Click reads it from the row's Tag.
                                        _DbWarenLagerPlatz.set("kWarenLager", _dbWarenLager.get("kWarenLager"));

                                        // Collects the label. Each active part is appended in the
                                        // order Gang, Regal, Platz, Ebene.
                                        string neu_Lagerplatz = "";
                                        string neu_Teil = "";

                                        // Gang
                                        if (_dbWarenLager.get("Zahlen_NachVorne") == "J")
                                        {
                                            // Starts as the decimal text of the value. The numeric
                                            // branch pads it, and the letter branch replaces it
                                            // with a character.
                                            neu_Teil = (x + intVorne).ToString();
                                            // Numerisch -> Werte links mit Nullen auffüllen
                                            if (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch")
                                            {
                                                // This pads with leading zeros up to the configured
                                                // width. Example: width 3 turns 7 into "007". Values
                                                // already wider stay as they are, so 1234 stays
                                                // "1234". An empty width setting makes Int32.Parse
                                                // throw here.
                                                for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen"));
                                                    neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                            }
                                            else
                                            {
                                                // Convert.ToByte throws OverflowException for codes
                                                // above 255, and this loop has no catch. A non-ASCII
                                                // byte is decoded by Encoding.ASCII as a replacement
                                                // character.
                                                byte[] by = new byte[1];
                                                by[0] = Convert.ToByte((x + intVorne));
                                                // Example: Von "A" is code 65, so x = 2 gives 67 and
                                                // the part "C".
                                                neu_Teil = ascii.GetString(by);
                                            }
                                            // The Gang part starts the label without a separator.
                                            // Every later part is appended after a "-".
                                            neu_Lagerplatz = _dbWarenLager.get("GangPraefix") + neu_Teil;
                                        }
                                        // Regal
                                        if (_dbWarenLager.get("Zahlen_NachLinks") == "J")
                                        {
                                            neu_Teil = (y + intLinks).ToString();
                                            if (_dbWarenLager.get("Zahlen_NachLinks_Typ") == "numerisch")
                                            {
                                                for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachLinks_Anzahl_Stellen"));
                                                    neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                            }
                                            else
                                            {
                                                byte[] by = new byte[1];
                                                by[0] = Convert.ToByte((y + intLinks));
                                                neu_Teil = ascii.GetString(by);
                                            }
                                            // Parts are joined with "-" behind their prefix.
                                            // Example: GangPraefix "G", Gang 1 with width 2,
                                            // RegalPraefix "R", Regal 3 gives "G01-R03".
                                            neu_Lagerplatz = neu_Lagerplatz + "-" + _dbWarenLager.get("RegalPraefix") + neu_Teil;
                                        }
                                        // Platz
                                        if (_dbWarenLager.get("Zahlen_NachOben") == "J")
                                        {
                                            neu_Teil = (z + intOben).ToString();
                                            if (_dbWarenLager.get("Zahlen_NachOben_Typ") == "numerisch")
                                            {
                                                for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachOben_Anzahl_Stellen"));
                                                    neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                            }
                                            else
                                            {
                                                byte[] by = new byte[1];
                                                by[0] = Convert.ToByte((z + intOben));
                                                neu_Teil = ascii.GetString(by);
                                            }
                                            // The Platz part uses the RegalPraefix setting, and
                                            // the Ebene part below uses PraefixPfand.
                                            neu_Lagerplatz = neu_Lagerplatz + "-" + _dbWarenLager.get("RegalPraefix") + neu_Teil;
                                        }
                                        // Ebene
                                        if (_dbWarenLager.get("Zahlen_NachHinten") == "J")
                                        {
                                            neu_Teil = (h + intHinten).ToString();
                                            if (_dbWarenLager.get("Zahlen_NachHinten_Typ") == "numerisch")
                                            {
                                                for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachHinten_Anzahl_Stellen"));
                                                    neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                            }
                                            else
                                            {
                                                byte[] by = new byte[1];
                                                by[0] = Convert.ToByte((h + intHinten));
                                                neu_Teil = ascii.GetString(by);
                                            }
                                            neu_Lagerplatz = neu_Lagerplatz + "-" + _dbWarenLager.get("PraefixPfand") + neu_Teil;
                                        }
                                        // The warehouse's Pfand value and a plain space go in
                                        // front of the label. The two shallower branches further
                                        // down join with "&nbsp; " instead, so labels differ by
                                        // nesting depth.
                                        neu_Lagerplatz = (_dbWarenLager.get("Pfand") + " " + neu_Lagerplatz);
                                        // Stores the complete label. For example, Pfand "P",
                                        // GangPraefix "G", RegalPraefix "R", PraefixPfand "E",
                                        // width 2 and the values 1, 3, 5 and 7 give "P
                                        // G01-R03-R05-E07". Btn_Ok_Click copies this string
                                        // unchanged.
                                        _DbWarenLagerPlatz.set("Lagerplatz", neu_Lagerplatz);
                                        string Marketplatz = "";
                                        // The marketplace name is shown only when the selected
                                        // entry has a non-empty Value. SelectedItem is cast
                                        // without a null check, so nothing may be selected here.
                                        if (((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != "" && ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != null)
                                            Marketplatz = ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Text;

                                        // The row shows the same label that will be saved.
                                        ListView.Text = neu_Lagerplatz;
                                        // Btn_Ok_Click saves what this Tag holds. The displayed
                                        // columns are not read back.
                                        ListView.Tag = _DbWarenLagerPlatz;
                                        ListView.SubItems[1].Text = _Warenlager;
                                        ListView.SubItems[2].Text = Marketplatz;
                                        ListView.SubItems[3].Text = cylatroTextBox18.Text;
                                        // A zero maximum weight leaves the last column empty
                                        // rather than showing "0".
                                        if (numericUpDown7.Value != 0)
                                            ListView.SubItems[4].Text = numericUpDown7.Value.ToString();

                                        jec_ListView1.Items.Add(ListView);
                                    }
                                }
                                else
                                {
                                    // Reached when AnsteigendNachhinten is not "J". It adds one
                                    // row per combination of Gang, Regal and Platz. Ebene is not
                                    // set in the DBObjekt and no Ebene part is added to the label,
                                    // even when that dimension is active.
                                    System.Windows.Forms.Application.DoEvents();
                                    ListView = new ListViewItem();
                                    for (int i = 1; i < jec_ListView1.Columns.Count; i++)
                                    {
                                        ListView.SubItems.Add(new ListViewItem.ListViewSubItem());
                                    }
                                    _DbWarenLagerPlatz = new DBObjekt();
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Gang", "varchar", 255, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Regal", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Platz", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Ebene", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Pfand", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Lagerplatz", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.addRow(new DBSpalte("Marktplatz", "int", 0, false, false, false));
                                    _DbWarenLagerPlatz.set("Gang", (x + intVorne));
                                    _DbWarenLagerPlatz.set("Regal", (y + intLinks));
                                    _DbWarenLagerPlatz.set("Platz", (z + intOben));
                                    _DbWarenLagerPlatz.set("kWarenLager", _dbWarenLager.get("kWarenLager"));

                                    string neu_Lagerplatz = "";
                                    string neu_Teil = "";

                                    // Gang
                                    if (_dbWarenLager.get("Zahlen_NachVorne") == "J")
                                    {
                                        neu_Teil = (x + intVorne).ToString();
                                        if (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch")
                                        {
                                            for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen"));
                                                neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                        }
                                        else
                                        {
                                            byte[] by = new byte[1];
                                            by[0] = Convert.ToByte((x + intVorne));
                                            neu_Teil = ascii.GetString(by);
                                        }
                                        neu_Lagerplatz = _dbWarenLager.get("GangPraefix") + neu_Teil;
                                    }
                                    // Regal
                                    if (_dbWarenLager.get("Zahlen_NachLinks") == "J")
                                    {
                                        neu_Teil = (y + intLinks).ToString();
                                        if (_dbWarenLager.get("Zahlen_NachLinks_Typ") == "numerisch")
                                        {
                                            for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachLinks_Anzahl_Stellen"));
                                                neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                        }
                                        else
                                        {
                                            byte[] by = new byte[1];
                                            by[0] = Convert.ToByte((y + intLinks));
                                            neu_Teil = ascii.GetString(by);
                                        }
                                        neu_Lagerplatz = neu_Lagerplatz + "-" + _dbWarenLager.get("RegalPraefix") + neu_Teil;
                                    }
                                    // Platz
                                    if (_dbWarenLager.get("Zahlen_NachOben") == "J")
                                    {
                                        neu_Teil = (z + intOben).ToString();
                                        if (_dbWarenLager.get("Zahlen_NachOben_Typ") == "numerisch")
                                        {
                                            for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachOben_Anzahl_Stellen"));
                                                neu_Teil.Length < i; neu_Teil = "0" + neu_Teil) ;
                                        }
                                        else
                                        {
                                            byte[] by = new byte[1];
                                            by[0] = Convert.ToByte((z + intOben));
                                            neu_Teil = ascii.GetString(by);
                                        }
                                        neu_Lagerplatz = neu_Lagerplatz + "-" + _dbWarenLager.get("RegalPraefix") + neu_Teil;
                                    }
                                    neu_Lagerplatz = (_dbWarenLager.get("Pfand") + " " + neu_Lagerplatz);
                                    _DbWarenLagerPlatz.set("Lagerplatz", neu_Lagerplatz);
                                    string Name = "";
                                    if (((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != "" && ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != null)
                                        Name = ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Text;

                                    ListView.Text = neu_Lagerplatz;
                                    ListView.Tag = _DbWarenLagerPlatz;
                                    ListView.SubItems[1].Text = _Warenlager;
                                    ListView.SubItems[2].Text = Name;
                                    ListView.SubItems[3].Text = cylatroTextBox18.Text;
                                    if (numericUpDown7.Value != 0)
                                        ListView.SubItems[4].Text = numericUpDown7.Value.ToString();

                                    jec_ListView1.Items.Add(ListView);
                                }
                            }
                        }
                        else
                        {
                            // Reached when AnsteigendNachoben is not "J". It adds one row per pair
                            // of Gang and Regal; Platz and Ebene stay unset and are left out of
                            // the label.
                            System.Windows.Forms.Application.DoEvents();
                            ListView = new ListViewItem();
                            for (int i = 1; i < jec_ListView1.Columns.Count; i++)
                            {
                                ListView.SubItems.Add(new ListViewItem.ListViewSubItem());
                            }
                            _DbWarenLagerPlatz = new DBObjekt();
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Gang", "varchar", 255, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Regal", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Platz", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Ebene", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Pfand", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Lagerplatz", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.addRow(new DBSpalte("Marktplatz", "int", 0, false, false, false));
                            _DbWarenLagerPlatz.set("Gang", (x + intVorne));
                            _DbWarenLagerPlatz.set("Regal", (y + intLinks));
                            _DbWarenLagerPlatz.set("kWarenLager", _dbWarenLager.get("kWarenLager"));
                            string Num_Gang = "";
                            string Num_Regal = "";
                            // Gang
                            if (_dbWarenLager.get("Zahlen_NachVorne") == "J")
                            {
                                // Here the Gang part is built in Num_Regal and kept in Num_Gang.
                                // The variable is then reused for the Regal part.
                                Num_Regal = ((x + intVorne)).ToString();

                                if (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch")
                                {
                                    for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen"));
                                        Num_Regal.Length < i; Num_Regal = ("0") + (Num_Regal)) ;
                                }
                                else
                                {
                                    byte[] by = new byte[1];
                                    by[0] = Convert.ToByte((x + intVorne));
                                    Num_Regal = ascii.GetString(by);
                                }
                                Num_Gang = (_dbWarenLager.get("GangPraefix")) + (Num_Regal);
                            }
                            // Regal
                            if (_dbWarenLager.get("Zahlen_NachLinks") == "J")
                            {
                                Num_Regal = ((y + intLinks)).ToString();

                                if (_dbWarenLager.get("Zahlen_NachLinks_Typ") == "numerisch")
                                {
                                    for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachLinks_Anzahl_Stellen"));
                                        Num_Regal.Length < i; Num_Regal = ("0") + (Num_Regal)) ;
                                }
                                else
                                {
                                    byte[] by = new byte[1];
                                    by[0] = Convert.ToByte((y + intLinks));
                                    Num_Regal = ascii.GetString(by);
                                }
                                // Example: GangPraefix "G", RegalPraefix "R", width 2 for both,
                                // Gang 1 and Regal 4 give Num_Gang "G01-R04".
                                Num_Gang = Num_Gang + "-" + (_dbWarenLager.get("RegalPraefix")) + (Num_Regal);
                            }

                            // This branch joins Pfand and the label with "&nbsp; ", unlike the
                            // deepest branches, which use a plain space.
                            string neu_Regal = (_dbWarenLager.get("Pfand")) + ("&nbsp; ") + (Num_Gang);
                            // Example: Pfand "P" gives the stored label "P&nbsp; G01-R04". The
                            // "&nbsp; " text is stored exactly as written.
                            _DbWarenLagerPlatz.set("Lagerplatz", neu_Regal);

                            string Name = "";
                            if (((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != "" && ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != null)
                                Name = ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Text;

                            ListView.Text = neu_Regal;
                            ListView.Tag = _DbWarenLagerPlatz;
                            ListView.SubItems[1].Text = _Warenlager;
                            ListView.SubItems[2].Text = Name;
                            ListView.SubItems[3].Text = cylatroTextBox18.Text;
                            if (numericUpDown7.Value != 0)
                                ListView.SubItems[4].Text = numericUpDown7.Value.ToString();

                            jec_ListView1.Items.Add(ListView);
                        }
                    }
                }
                else
                {
                    // Reached when AnsteigendNachlinks is not "J". It adds one row per Gang value,
                    // sets only Gang, and the label holds just the Gang part.
                    System.Windows.Forms.Application.DoEvents();
                    ListView = new ListViewItem();
                    for (int i = 1; i < jec_ListView1.Columns.Count; i++)
                    {
                        ListView.SubItems.Add(new ListViewItem.ListViewSubItem());
                    }
                    _DbWarenLagerPlatz = new DBObjekt();
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Gang", "varchar", 255, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Regal", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Platz", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Ebene", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Pfand", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Lagerplatz", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.addRow(new DBSpalte("Marktplatz", "int", 0, false, false, false));
                    _DbWarenLagerPlatz.set("Gang", (x + intVorne));
                    _DbWarenLagerPlatz.set("kWarenLager", _dbWarenLager.get("kWarenLager"));
                    string neu_Gang = "";
                    string Num_Gang = "";
                    // Gang
                    if (_dbWarenLager.get("Zahlen_NachVorne") == "J")
                    {
                        Num_Gang = ((x + intVorne)).ToString();

                        if (_dbWarenLager.get("Zahlen_NachVorne_Typ") == "numerisch")
                        {
                            for (int i = Int32.Parse(_dbWarenLager.get("Zahlen_NachVorne_Anzahl_Stellen"));
                                Num_Gang.Length < i; Num_Gang = ("0") + (Num_Gang)) ;
                        }
                        else
                        {
                            byte[] by = new byte[1];
                            by[0] = Convert.ToByte((x + intVorne));
                            Num_Gang = ascii.GetString(by);
                        }
                        neu_Gang = (_dbWarenLager.get("GangPraefix")) + (Num_Gang);
                    }

                    // Example: Pfand "P", GangPraefix "G", width 2 and Gang 5 give "P&nbsp; G05".
                    string str2 = (_dbWarenLager.get("Pfand") + ("&nbsp; ") + neu_Gang);
                    _DbWarenLagerPlatz.set("Lagerplatz", str2);
                    string Marketplatz = "";
                    if (((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != "" && ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != null)
                        Marketplatz = ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Text;

                    ListView.Text = str2;
                    ListView.Tag = _DbWarenLagerPlatz;
                    ListView.SubItems[1].Text = _Warenlager;
                    ListView.SubItems[2].Text = Marketplatz;
                    ListView.SubItems[3].Text = cylatroTextBox18.Text;
                    if (numericUpDown7.Value != 0)
                        ListView.SubItems[4].Text = numericUpDown7.Value.ToString();

                    jec_ListView1.Items.Add(ListView);
                }
            }

            // Übernehmen is enabled only after a preview, because saving reads the DBObjekt kept
            // in each row's Tag.
            btn_Ok.Enabled = true;
            // Shows the preview tab. An empty preview, for example from an inverted Gang range,
            // still switches here and enables Übernehmen.
            cylatroTabControl1.SelectedTab = cylatroTabPage7;
            jec_ListView1.Refresh();
        }
        /// <summary>
        /// Saves every preview row as a new bin, renumbers nSort across the warehouse, then closes
        /// with OK. With an empty preview the first loop does nothing and only the renumbering
        /// runs.
        /// </summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            dbWarenLagerPlatz _dbWarenLagerPlatz;
            int Zaehler = 1;
            // Rows are saved in list order. After a preview that is the loop order of
            // btn_generieren, without any rows deleted from the preview.
            foreach (ListViewItem item in jec_ListView1.Items)
            {
                System.Windows.Forms.Application.DoEvents();
                // Every row comes from btn_generieren, which gives each one a DBObjekt Tag, so the
                // cast holds.
                DBObjekt db = (DBObjekt)item.Tag;
                // New objects for each row, so no field from the previous bin or default carries
                // over into this one.
                _dbWarenLagerPlatz = new dbWarenLagerPlatz();
                _dbWarenLagerPlatzDefault = new dbWarenLagerPlatzDefault();
                // The key comes from the row's DBObjekt, which holds the warehouse key copied in
                // btn_generieren.
                _dbWarenLagerPlatz.set("kWarenLager", db.get("kWarenLager"));
                // insert(true) creates an empty row and returns its key. The row is then reread
                // through select2PK before the fields are filled and written with update. The
                // order matters: update needs the stored key.
                _dbWarenLagerPlatz.set("kWarenLagerPlatz", _dbWarenLagerPlatz.insert(true));
                _dbWarenLagerPlatz.select2PK("kWarenLager", "kWarenLagerPlatz");
                // Gang, Regal, Platz and Ebene are the raw values from the preview. Levels the
                // chosen nesting does not use were never set in the DBObjekt, and they are copied
                // as whatever get returns for them.
                _dbWarenLagerPlatz.set("Gang", db.get("Gang"));
                _dbWarenLagerPlatz.set("Regal", db.get("Regal"));
                _dbWarenLagerPlatz.set("Platz", db.get("Platz"));
                _dbWarenLagerPlatz.set("Ebene", db.get("Ebene"));
                _dbWarenLagerPlatz.set("Lagerplatz", db.get("Lagerplatz"));
                // Marketplace values and defaults are touched only when the selected entry has a
                // non-empty Value. Otherwise the default object stays new and unselected, and it
                // is still inserted at the end of the loop.
                if (((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != "" && ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value != null)
                {
                    // Saved as the marketplace key (Value), not the displayed name.
                    _dbWarenLagerPlatz.set("Marktplatz", ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value);
                    // Before each insert, the default for this new bin's key and the marketplace
                    // is deleted. The default row is then reread by warehouse and marketplace, so
                    // the values set below overlay what is already stored.
                    _dbWarenLagerPlatzDefault.Delete(_dbWarenLagerPlatz.get("kWarenLagerPlatz"), ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value);
                    _dbWarenLagerPlatzDefault.set("kWarenLager", _dbWarenLager.get("kWarenLager"));
                    _dbWarenLagerPlatzDefault.set("Marktplatz", ((cylatroComboBoxItemAmazon)lst_Lager.SelectedItem).Value);
                    _dbWarenLagerPlatzDefault.select2PK("kWarenLager", "Marktplatz");
                }

                // Each dimension is written only when it is above zero. Zero leaves the stored
                // value as it is, and nulleLeereFelder decides what empty fields become. The
                // decimal goes through string and float to double.
                if (float.Parse(nud_VolumenProTiefe.Value.ToString()) > 0)
                {
                    // The value passes through single precision. For example, 0.1 becomes the
                    // float 0.1 and then about 0.10000000149 as a double.
                    _dbWarenLagerPlatz.set("Depth", (double)float.Parse(nud_VolumenProTiefe.Value.ToString()));
                    _dbWarenLagerPlatzDefault.set("Depth", (double)float.Parse(nud_VolumenProTiefe.Value.ToString()));
                }
                // The deposit text is written unchanged, even when it is longer than the 255
                // characters warned about in A_bis_Z_TextChanged_1.
                if (cylatroTextBox18.Text != "")
                {
                    _dbWarenLagerPlatz.set("Pfand", cylatroTextBox18.Text);
                    _dbWarenLagerPlatzDefault.set("Pfand", cylatroTextBox18.Text);
                }
                if (Int32.Parse(numericUpDown7.Value.ToString()) > 0)
                {
                    _dbWarenLagerPlatz.set("MaxWeight", Int32.Parse(numericUpDown7.Value.ToString()));
                    _dbWarenLagerPlatzDefault.set("MaxWeight", Int32.Parse(numericUpDown7.Value.ToString()));
                }
                if (float.Parse(nud_Max_Volumen.Value.ToString()) > 0)
                {
                    _dbWarenLagerPlatz.set("Volume", (double)float.Parse(nud_Max_Volumen.Value.ToString()));
                    _dbWarenLagerPlatzDefault.set("Volume", (double)float.Parse(nud_Max_Volumen.Value.ToString()));
                }
                if (float.Parse(nud_VolumenProBreite.Value.ToString()) > 0)
                {
                    _dbWarenLagerPlatz.set("Width", (double)float.Parse(nud_VolumenProBreite.Value.ToString()));
                    _dbWarenLagerPlatzDefault.set("Width", (double)float.Parse(nud_VolumenProBreite.Value.ToString()));
                }
                if (float.Parse(nud_VolumenProHoehe.Value.ToString()) > 0)
                {
                    _dbWarenLagerPlatz.set("Height", (double)float.Parse(nud_VolumenProHoehe.Value.ToString()));
                    _dbWarenLagerPlatzDefault.set("Height", (double)float.Parse(nud_VolumenProHoehe.Value.ToString()));
                }
                // Empty fields are normalised before update. Without this step, unset dimensions
                // would be written in whatever form the object holds them.
                _dbWarenLagerPlatz.nulleLeereFelder();
                // Writes the fields set above onto the row that was inserted at the start of this
                // iteration.
                _dbWarenLagerPlatz.update(false);
                // A default row is inserted once per saved bin, not once per dialog.
                _dbWarenLagerPlatzDefault.insert(false);
            }
            // After saving, every bin of the warehouse, old and new, is renumbered in nSort from 1
            // by ascending kWarenLagerPlatz. Example: keys 4, 9 and 12 get nSort 1, 2 and 3.
            Zaehler = 1;
            int kWarenLager;
            // The key is parsed to an int before it goes into the SQL text, so only a number is
            // concatenated. If parsing fails, the query uses 0.
            Int32.TryParse(_dbWarenLager.get("kWarenLager"), out kWarenLager);
            ArrayList theArray = prireTec.DB.getAllObjects("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = " + kWarenLager + " ORDER BY kWarenLagerPlatz ASC", typeof(dbWarenLagerPlatz));
            // Each element is cast to dbWarenLagerPlatz, the type passed to getAllObjects.
            foreach (dbWarenLagerPlatz dbWLP in theArray)
            {
                System.Windows.Forms.Application.DoEvents();
                // Zaehler restarts at 1 before this loop and grows by one per row, so nSort has no
                // gaps.
                dbWLP.set("nSort", Zaehler);
                dbWLP.nulleLeereFelder();
                // Each bin is written on its own, so renumbering a warehouse with n bins costs n
                // updates.
                dbWLP.update(false);
                Zaehler++;
            }
            // The dialog closes with OK only after both loops finish. An exception in either loop
            // leaves the rows saved up to that point.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
