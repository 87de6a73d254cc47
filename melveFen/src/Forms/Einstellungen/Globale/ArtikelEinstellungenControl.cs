/*
 * Builds a settings panel of four checkboxes in three group boxes and ties each one to a member of
 * an options proxy or a settings object. The constructor lays out the controls, creates one
 * SimpleObjectBinder per data source, registers the bindings and attaches tooltips, in that order.
 * Each binding pairs a source member with a private property that reads and writes a checkbox. Two
 * of those properties convert between the checkbox state and the stored form, an integer 1/0 or
 * the strings "Pack"/"Art". The data source objects are assigned afterwards through the two public
 * properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;


namespace melveFen.Forms.Einstellungen.Globale
{
    public class ArtikelEinstellungenControl : privaNix.cylatroUserControl
    {
        #region Designer

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxArtikel;
        private TableLayoutPanel tableLayoutPanelArtikel;
        private CheckBox jCbIgttdAbschreibung;
        private GroupBox groupBoxBilder;
        private TableLayoutPanel tableLayoutPanelBilder;
        private CheckBox jCBAVBilder;
        private ErrorProvider mainValidationBinder;
        private GroupBox groupBoxAnzeige;
        private TableLayoutPanel tableLayoutPanelAnzeige;
        private CheckBox jCB_SKUNutzen;
        private CheckBox jRadioPackungseinheit;

        /// <summary>
        /// The ErrorProvider and the ToolTip are both created with components as their container,
        /// so disposing components here disposes them too.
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
        /// In each table the last row has a 100 percent style, so that row takes up leftover height
        /// and the checkboxes stay packed at the top. The main table has four rows but only three
        /// group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxArtikel = new GroupBox();
            tableLayoutPanelArtikel = new TableLayoutPanel();
            jCbIgttdAbschreibung = new CheckBox();
            groupBoxBilder = new GroupBox();
            tableLayoutPanelBilder = new TableLayoutPanel();
            jCBAVBilder = new CheckBox();
            groupBoxAnzeige = new GroupBox();
            tableLayoutPanelAnzeige = new TableLayoutPanel();
            jCB_SKUNutzen = new CheckBox();
            jRadioPackungseinheit = new CheckBox();
            mainValidationBinder = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxArtikel.SuspendLayout();
            tableLayoutPanelArtikel.SuspendLayout();
            groupBoxBilder.SuspendLayout();
            tableLayoutPanelBilder.SuspendLayout();
            groupBoxAnzeige.SuspendLayout();
            tableLayoutPanelAnzeige.SuspendLayout();
            ((ISupportInitialize)mainValidationBinder).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMain.Controls.Add(groupBoxArtikel, 0, 0);
            tableLayoutPanelMain.Controls.Add(groupBoxBilder, 0, 1);
            tableLayoutPanelMain.Controls.Add(groupBoxAnzeige, 0, 2);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 4;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Size = new Size(577, 167);
            tableLayoutPanelMain.TabIndex = 1;
            // 
            // groupBoxArtikel
            // 
            groupBoxArtikel.AutoSize = true;
            groupBoxArtikel.Controls.Add(tableLayoutPanelArtikel);
            groupBoxArtikel.Dock = DockStyle.Fill;
            groupBoxArtikel.Location = new Point(3, 3);
            groupBoxArtikel.Name = "groupBoxArtikel";
            groupBoxArtikel.Size = new Size(571, 42);
            groupBoxArtikel.TabIndex = 1;
            groupBoxArtikel.TabStop = false;
            groupBoxArtikel.Text = "groupBoxArtikel";
            // 
            // tableLayoutPanelArtikel
            // 
            tableLayoutPanelArtikel.AutoSize = true;
            tableLayoutPanelArtikel.ColumnCount = 1;
            tableLayoutPanelArtikel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelArtikel.Controls.Add(jCbIgttdAbschreibung, 0, 0);
            tableLayoutPanelArtikel.Dock = DockStyle.Fill;
            tableLayoutPanelArtikel.Location = new Point(3, 16);
            tableLayoutPanelArtikel.Name = "tableLayoutPanelArtikel";
            tableLayoutPanelArtikel.RowCount = 2;
            tableLayoutPanelArtikel.RowStyles.Add(new RowStyle());
            tableLayoutPanelArtikel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelArtikel.Size = new Size(565, 23);
            tableLayoutPanelArtikel.TabIndex = 0;
            // 
            // jCbIgttdAbschreibung
            // 
            jCbIgttdAbschreibung.AutoSize = true;
            jCbIgttdAbschreibung.Dock = DockStyle.Fill;
            jCbIgttdAbschreibung.Location = new Point(3, 3);
            jCbIgttdAbschreibung.Name = "jCbIgttdAbschreibung";
            jCbIgttdAbschreibung.Size = new Size(559, 17);
            jCbIgttdAbschreibung.TabIndex = 0;
            jCbIgttdAbschreibung.Text = "jCbIgttdAbschreibung";
            jCbIgttdAbschreibung.UseVisualStyleBackColor = true;
            // 
            // groupBoxBilder
            // 
            groupBoxBilder.AutoSize = true;
            groupBoxBilder.Controls.Add(tableLayoutPanelBilder);
            groupBoxBilder.Dock = DockStyle.Fill;
            groupBoxBilder.Location = new Point(3, 51);
            groupBoxBilder.Name = "groupBoxBilder";
            groupBoxBilder.Size = new Size(571, 42);
            groupBoxBilder.TabIndex = 2;
            groupBoxBilder.TabStop = false;
            groupBoxBilder.Text = "groupBoxBilder";
            // 
            // tableLayoutPanelBilder
            // 
            tableLayoutPanelBilder.AutoSize = true;
            tableLayoutPanelBilder.ColumnCount = 1;
            tableLayoutPanelBilder.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelBilder.Controls.Add(jCBAVBilder, 0, 0);
            tableLayoutPanelBilder.Dock = DockStyle.Fill;
            tableLayoutPanelBilder.Location = new Point(3, 16);
            tableLayoutPanelBilder.Name = "tableLayoutPanelBilder";
            tableLayoutPanelBilder.RowCount = 2;
            tableLayoutPanelBilder.RowStyles.Add(new RowStyle());
            tableLayoutPanelBilder.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelBilder.Size = new Size(565, 23);
            tableLayoutPanelBilder.TabIndex = 0;
            // 
            // jCBAVBilder
            // 
            jCBAVBilder.AutoSize = true;
            jCBAVBilder.Dock = DockStyle.Fill;
            jCBAVBilder.Location = new Point(3, 3);
            jCBAVBilder.Name = "jCBAVBilder";
            jCBAVBilder.Size = new Size(559, 17);
            jCBAVBilder.TabIndex = 0;
            jCBAVBilder.Text = "jCBAVBilder";
            jCBAVBilder.UseVisualStyleBackColor = true;
            // 
            // groupBoxAnzeige
            // 
            groupBoxAnzeige.AutoSize = true;
            groupBoxAnzeige.Controls.Add(tableLayoutPanelAnzeige);
            groupBoxAnzeige.Dock = DockStyle.Fill;
            groupBoxAnzeige.Location = new Point(3, 99);
            groupBoxAnzeige.Name = "groupBoxAnzeige";
            groupBoxAnzeige.Size = new Size(571, 65);
            groupBoxAnzeige.TabIndex = 3;
            groupBoxAnzeige.TabStop = false;
            groupBoxAnzeige.Text = "groupBoxAnzeige";
            // 
            // tableLayoutPanelAnzeige
            // 
            tableLayoutPanelAnzeige.AutoSize = true;
            tableLayoutPanelAnzeige.ColumnCount = 1;
            tableLayoutPanelAnzeige.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelAnzeige.Controls.Add(jCB_SKUNutzen, 0, 1);
            tableLayoutPanelAnzeige.Controls.Add(jRadioPackungseinheit, 0, 0);
            tableLayoutPanelAnzeige.Dock = DockStyle.Fill;
            tableLayoutPanelAnzeige.Location = new Point(3, 16);
            tableLayoutPanelAnzeige.Name = "tableLayoutPanelAnzeige";
            tableLayoutPanelAnzeige.RowCount = 3;
            tableLayoutPanelAnzeige.RowStyles.Add(new RowStyle());
            tableLayoutPanelAnzeige.RowStyles.Add(new RowStyle());
            tableLayoutPanelAnzeige.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelAnzeige.Size = new Size(565, 46);
            tableLayoutPanelAnzeige.TabIndex = 0;
            // 
            // jCB_SKUNutzen
            // 
            jCB_SKUNutzen.AutoSize = true;
            jCB_SKUNutzen.Location = new Point(3, 26);
            jCB_SKUNutzen.Name = "jCB_SKUNutzen";
            jCB_SKUNutzen.Size = new Size(518, 17);
            jCB_SKUNutzen.TabIndex = 1;
            jCB_SKUNutzen.Text = "jCB_SKUNutzen";
            jCB_SKUNutzen.UseVisualStyleBackColor = true;
            // 
            // jRadioPackungseinheit
            // 
            jRadioPackungseinheit.AutoSize = true;
            jRadioPackungseinheit.Dock = DockStyle.Fill;
            mainValidationBinder.SetIconPadding(jRadioPackungseinheit, -20);
            jRadioPackungseinheit.Location = new Point(3, 3);
            jRadioPackungseinheit.Name = "jRadioPackungseinheit";
            jRadioPackungseinheit.Size = new Size(559, 17);
            jRadioPackungseinheit.TabIndex = 0;
            jRadioPackungseinheit.Text = "jRadioPackungseinheit";
            jRadioPackungseinheit.UseVisualStyleBackColor = true;
            // 
            // mainValidationBinder
            // 
            mainValidationBinder.ContainerControl = this;
            // 
            // ArtikelEinstellungenControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanelMain);
            Name = "ArtikelEinstellungenControl";
            Size = new Size(577, 167);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxArtikel.ResumeLayout(false);
            groupBoxArtikel.PerformLayout();
            tableLayoutPanelArtikel.ResumeLayout(false);
            tableLayoutPanelArtikel.PerformLayout();
            groupBoxBilder.ResumeLayout(false);
            groupBoxBilder.PerformLayout();
            tableLayoutPanelBilder.ResumeLayout(false);
            tableLayoutPanelBilder.PerformLayout();
            groupBoxAnzeige.ResumeLayout(false);
            groupBoxAnzeige.PerformLayout();
            tableLayoutPanelAnzeige.ResumeLayout(false);
            tableLayoutPanelAnzeige.PerformLayout();
            ((ISupportInitialize)mainValidationBinder).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Both binders are readonly and set only in the constructor, so the bindings registered
        /// there stay with the same binder objects for the control's lifetime.
        /// </summary>
        private readonly Binder.SimpleObjectBinder<prireTec.classes.solsaTec.cylatroEinstellungen> mDBEinstellungenDataSourceBinder;
        private readonly Binder.SimpleObjectBinder<Models.Globale.cylatroOptionsProxy> jOptionsDataSourceBinder;

        public ArtikelEinstellungenControl()
        {
            InitializeComponent();
            // Both binders need mainValidationBinder, so they must be built after
            // InitializeComponent creates it.
            jOptionsDataSourceBinder = new Binder.SimpleObjectBinder<Models.Globale.cylatroOptionsProxy>(this, mainValidationBinder);
            mDBEinstellungenDataSourceBinder = new Binder.SimpleObjectBinder<prireTec.classes.solsaTec.cylatroEinstellungen>(this, mainValidationBinder);
            // Bindings are registered once, here. The data source objects themselves are assigned
            // later through the two properties.
            Setup_DataSourceBinder();
            Create_ToolTip();
        }

        /// <summary>
        /// The getter returns whatever was last assigned, which is the binder's default until a
        /// caller sets a source.
        /// </summary>
        public Models.Globale.cylatroOptionsProxy OptionsDataSource
        {
            set { jOptionsDataSourceBinder.DataSource = value; }
            get
            {
                return jOptionsDataSourceBinder.DataSource;
            }
        }

        /// <summary>
        /// This source is handled by its own binder, separate from OptionsDataSource, so the two
        /// can be assigned independently.
        /// </summary>
        public prireTec.classes.solsaTec.cylatroEinstellungen EinstellungenDataSource
        {
            set { mDBEinstellungenDataSourceBinder.DataSource = value; }
            get
            {
                return mDBEinstellungenDataSourceBinder.DataSource;
            }
        }

        #region Properties

        private bool bAVBilder
        {
            get { return jCBAVBilder.Checked; }
            set { jCBAVBilder.Checked = value; }
        }

        /// <summary>
        /// Exposes the checkbox as the 1/0 integer that is bound to nArtDelete below.
        /// </summary>
        private int nArtDelete
        {
            get
            {
                if (jCbIgttdAbschreibung.Checked)
                    return 1;
                return 0;
            }
            // Only exactly 1 checks the box. Any other stored value, such as 2 or -1, unchecks it,
            // and the getter then reports 0.
            set { jCbIgttdAbschreibung.Checked = value == 1; }
        }

        /// <summary>
        /// The getter only ever returns "Pack" or "Art", so any other stored text is normalized to
        /// one of these two whenever the box is read back.
        /// </summary>
        private string cLootSize
        {
            get
            {
                if (jRadioPackungseinheit.Checked)
                    return "Pack";
                return "Art";
            }
            // Only the exact, case-sensitive "Pack" checks the box. Null, "pack" or any other text
            // reads back as "Art".
            set { jRadioPackungseinheit.Checked = value == "Pack"; }
        }

        /// <summary>
        /// A direct pass-through, so the source member and the checkbox hold the same bool with no
        /// conversion.
        /// </summary>
        private bool bSKUNutzen
        {
            get { return jCB_SKUNutzen.Checked; }
            set { jCB_SKUNutzen.Checked = value; }
        }

        #endregion

        #region Setup

        private void Setup_DataSourceBinder()
        {
            // Each Bind pairs a source member with the matching control-side property and the
            // checkbox that receives validation marks. Option members use the options binder and
            // settings members use the settings binder.
            jOptionsDataSourceBinder.Bind(() => OptionsDataSource.bAVBilder, () => bAVBilder, jCBAVBilder);
            // Here the source member and nArtDelete above are both integers, and the 1/0 mapping
            // happens in that property, not in the binder.
            mDBEinstellungenDataSourceBinder.Bind(() => EinstellungenDataSource.nArtDelete, () => nArtDelete, jCbIgttdAbschreibung);
            mDBEinstellungenDataSourceBinder.Bind(() => EinstellungenDataSource.cLootSize, () => cLootSize, jRadioPackungseinheit);
            jOptionsDataSourceBinder.Bind(() => OptionsDataSource.bSKUNutzen, () => bSKUNutzen, jCB_SKUNutzen);
        }

        #endregion

        /// <summary>
        /// The ToolTip is registered in components, so it is disposed together with the control in
        /// Dispose.
        /// </summary>
        void Create_ToolTip()
        {
            ToolTip toolTip1 = new ToolTip(components);

            // ShowAlways shows tips even when the form is inactive. Delays are in milliseconds:
            // 200 before the first tip, 5000 visible, and 500 when moving between controls.
            toolTip1.ShowAlways = true;
            toolTip1.ReshowDelay = 500;
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 200;

            // Tooltip texts are user-facing German strings. The control each one is attached to is
            // set by the first argument, not by the order of these calls.
            toolTip1.SetToolTip(this.jCB_SKUNutzen, "Nutzt die /JTLSKU/- Kennzeichnung des Artikels");
            toolTip1.SetToolTip(this.jRadioPackungseinheit, "Verwendet statt der Artikeleinheit (z.B. 1 Stück) die Packungseinheit (z.B. 200 Gramm)");
            toolTip1.SetToolTip(this.jCBAVBilder, "Zeigt bei jeden artikelbezogenen AÜ dir auch den MasterPool an. Alternativ hast du immer die Möglichkeit dies in der Bildauftragunterstützung zu sehen.");
            toolTip1.SetToolTip(this.jCbIgttdAbschreibung, "Zeigt dein Artikeleinheiten und Packungseinheiten zusammengefasst in einem Quadranten an!");
        }

       
    }
}
