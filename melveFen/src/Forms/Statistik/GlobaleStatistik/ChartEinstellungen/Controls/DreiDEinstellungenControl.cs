/*
 * Edits the 3D settings of a chart: a checkbox switches 3D mode and five sliders set graph depth,
 * coordinate depth, perspective, and vertical and horizontal rotation. The constructor builds the
 * layout, gives each slider its model from StatistikSteuerpultModel and, outside design mode,
 * wires an ObjectBinder between a BausteinDreidimensionaleEinstellungen object and private
 * properties of this control. User changes flow back to that object through the checkbox's
 * CheckedChanged handler and each slider's WertChangedActionAction. The reset button runs an
 * action that calls SetzeAufDefault on the bound object. The handlers read DataSource, so a
 * settings object should be assigned before the user interacts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Statistik.Resources;
using talteNor.Actions;
using talteNor.Binding;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls
{
    [ToolboxItem(false)]
    public class DreiDEinstellungenControl : privaNix.cylatroUserControl, ILocalizable
    {
        private readonly ObjectBinder<DreiDEinstellungenControl, BausteinDreidimensionaleEinstellungen> _binder;
        private readonly SimpleAction _resetAction = new SimpleAction();

        private IContainer components;
        private ErrorProvider errorProvider1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox cbAktiviereDreiD;
        private Button btnReset;
        private GroupBox grbEinstellungen;
        private TableLayoutPanel tableLayoutPanel2;
        private StatistikReglerControl _stReglerControlVertikal;
        private StatistikReglerControl _stReglerControlTiefeGraph;
        private StatistikReglerControl _stReglerControlTiefeKoordinate;
        private StatistikReglerControl _stReglerControlPerspektive;
        private StatistikReglerControl _stReglerControlHorizontal;


        public DreiDEinstellungenControl()
        {
            InitializeComponent();
            // The binder is created after InitializeComponent because errorProvider1 is only
            // constructed there and would otherwise be passed as null.
            _binder = new ObjectBinder<DreiDEinstellungenControl, BausteinDreidimensionaleEinstellungen>(this, errorProvider1);

            if (!DesignMode)
            {
                _stReglerControlTiefeGraph.DataSource = StatistikSteuerpultModel.PunktTiefeModel;
                _stReglerControlTiefeKoordinate.DataSource = StatistikSteuerpultModel.AbstandDatenreihenModel;
                _stReglerControlPerspektive.DataSource = StatistikSteuerpultModel.PerspektiveModel;
                _stReglerControlVertikal.DataSource = StatistikSteuerpultModel.VertikaleDrehungModel;
                _stReglerControlHorizontal.DataSource = StatistikSteuerpultModel.HorizontaleDrehungModel;
                // Bindings come after the slider models are assigned, because the bound properties
                // below read and write DataSource.Wert of each slider.
                InitializeBindings();
            }

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BausteinDreidimensionaleEinstellungen DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        private ISimpleAction ResetAction => _resetAction;

        /// <summary>
        /// This property and the four that follow forward to the Wert of the slider's model. They
        /// work only after the constructor has set that model; before then, the slider's DataSource
        /// is null.
        /// </summary>
        private int TiefeGraph
        {
            get { return _stReglerControlTiefeGraph.DataSource.Wert; }
            set { _stReglerControlTiefeGraph.DataSource.Wert = value; }
        }

        private int TiefeKoordinaten
        {
            get { return _stReglerControlTiefeKoordinate.DataSource.Wert; }
            set { _stReglerControlTiefeKoordinate.DataSource.Wert = value; }
        }

        private int PerspektiveModel
        {
            get { return _stReglerControlPerspektive.DataSource.Wert; }
            set { _stReglerControlPerspektive.DataSource.Wert = value; }
        }

        private int RotationHorizontal
        {
            get { return _stReglerControlHorizontal.DataSource.Wert; }
            set { _stReglerControlHorizontal.DataSource.Wert = value; }
        }

        private int RotationVertikal
        {
            get { return _stReglerControlVertikal.DataSource.Wert; }
            set { _stReglerControlVertikal.DataSource.Wert = value; }
        }

        private bool IstDreiDimensionalerModusAktiv
        {
            get => cbAktiviereDreiD.Checked;
            // Enabling the group box and reset button together with the checkbox means the sliders
            // and reset can be used only while 3D mode is on.
            set
            {
                cbAktiviereDreiD.Checked = value;
                grbEinstellungen.Enabled = value;
                btnReset.Enabled = value;
            }
        }

        public void InitializeLocalizations()
        {
            cbAktiviereDreiD.Text = StatistikResources.DreiDEinstellungen_CheckBox_Aktive;
            btnReset.Text = StatistikResources.DreiDEinstellungen_Button_Zuruecksetzen;
        }

        private void InitializeBindings()
        {
            _resetAction.Bind(btnReset);
            // Each call pairs a settings property with a control property. The third argument is
            // the control that shows that value.
            _binder.Bind(ds => ds.DreidimensionalAktiv, ctrl => ctrl.IstDreiDimensionalerModusAktiv, cbAktiviereDreiD);
            _binder.Bind(ds => ds.TiefenGraph, ctrl => ctrl.TiefeGraph, _stReglerControlTiefeGraph);
            _binder.Bind(ds => ds.TiefenKoordinaten, ctrl => ctrl.TiefeKoordinaten, _stReglerControlTiefeKoordinate);
            _binder.Bind(ds => ds.Perspektive, ctrl => ctrl.PerspektiveModel, _stReglerControlPerspektive);
            _binder.Bind(ds => ds.RotationVertikal, ctrl => ctrl.RotationVertikal, _stReglerControlVertikal);
            _binder.Bind(ds => ds.RotationHorizontal, ctrl => ctrl.RotationHorizontal, _stReglerControlHorizontal);
            // These handlers carry user changes back into the settings object. For example, moving
            // the graph-depth slider to 30 raises Run with args.Element 30, which sets
            // DataSource.TiefenGraph to 30.
            cbAktiviereDreiD.CheckedChanged += cg3dAktiv_CheckedChanged;
            _stReglerControlTiefeGraph.WertChangedActionAction.Run +=
                (sender, args) => DataSource.TiefenGraph = args.Element;
            _stReglerControlTiefeKoordinate.WertChangedActionAction.Run +=
                (sender, args) => DataSource.TiefenKoordinaten = args.Element;
            _stReglerControlPerspektive.WertChangedActionAction.Run +=
                (sender, args) => DataSource.Perspektive = args.Element;
            _stReglerControlVertikal.WertChangedActionAction.Run +=
                (sender, args) => DataSource.RotationVertikal = args.Element;
            _stReglerControlHorizontal.WertChangedActionAction.Run +=
                (sender, args) => DataSource.RotationHorizontal = args.Element;
            ResetAction.Run += ResetAction_Run;
        }

        private void ResetAction_Run(object sender, EventArgs e)
        {
            // The bound object is reset in place rather than replaced, so the binder keeps working
            // on the same instance.
            _binder.DataSource.SetzeAufDefault();
        }

        private void cg3dAktiv_CheckedChanged(object sender, EventArgs e)
        {
            // The value is read through the property, which returns the checkbox state.
            DataSource.DreidimensionalAktiv = IstDreiDimensionalerModusAktiv;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, so disposing it also releases the error provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top row with the checkbox and the reset button, and a group box below it with a
        /// two-column grid. The left column holds vertical rotation, graph depth and perspective,
        /// and the right column holds horizontal rotation and coordinate depth. Rows 1 and 3 are
        /// empty, percent-sized spacers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            errorProvider1 = new ErrorProvider(components);
            grbEinstellungen = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            cbAktiviereDreiD = new CheckBox();
            btnReset = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            _stReglerControlVertikal = new StatistikReglerControl();
            _stReglerControlTiefeGraph = new StatistikReglerControl();
            _stReglerControlPerspektive = new StatistikReglerControl();
            _stReglerControlHorizontal = new StatistikReglerControl();
            _stReglerControlTiefeKoordinate = new StatistikReglerControl();
            ((ISupportInitialize)errorProvider1).BeginInit();
            grbEinstellungen.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // grbEinstellungen
            // 
            grbEinstellungen.AutoSize = true;
            grbEinstellungen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grbEinstellungen.Controls.Add(tableLayoutPanel2);
            grbEinstellungen.Dock = DockStyle.Fill;
            grbEinstellungen.Location = new Point(3, 38);
            grbEinstellungen.Name = "grbEinstellungen";
            grbEinstellungen.Size = new Size(424, 251);
            grbEinstellungen.TabIndex = 3;
            grbEinstellungen.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoScroll = true;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(_stReglerControlVertikal, 0, 0);
            tableLayoutPanel2.Controls.Add(_stReglerControlTiefeGraph, 0, 2);
            tableLayoutPanel2.Controls.Add(_stReglerControlPerspektive, 0, 4);
            tableLayoutPanel2.Controls.Add(_stReglerControlHorizontal, 1, 0);
            tableLayoutPanel2.Controls.Add(_stReglerControlTiefeKoordinate, 1, 2);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(418, 232);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(cbAktiviereDreiD, 0, 0);
            tableLayoutPanel3.Controls.Add(btnReset, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(424, 29);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // cbAktiviereDreiD
            // 
            cbAktiviereDreiD.AutoSize = true;
            cbAktiviereDreiD.Dock = DockStyle.Fill;
            cbAktiviereDreiD.Location = new Point(3, 3);
            cbAktiviereDreiD.Name = "cbAktiviereDreiD";
            cbAktiviereDreiD.Size = new Size(330, 23);
            cbAktiviereDreiD.TabIndex = 0;
            cbAktiviereDreiD.Text = "3D aktiv";
            cbAktiviereDreiD.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            btnReset.AutoSize = true;
            btnReset.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnReset.Dock = DockStyle.Fill;
            btnReset.Location = new Point(339, 3);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(82, 23);
            btnReset.TabIndex = 1;
            btnReset.Text = "Zurücksetzen";
            btnReset.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel1.Controls.Add(grbEinstellungen, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(430, 292);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // _stReglerControlVertikal
            // 
            _stReglerControlVertikal.AutoSize = true;
            _stReglerControlVertikal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _stReglerControlVertikal.DataSource = null;
            _stReglerControlVertikal.Dock = DockStyle.Fill;
            _stReglerControlVertikal.Location = new Point(3, 3);
            _stReglerControlVertikal.Name = "_stReglerControlVertikal";
            _stReglerControlVertikal.Size = new Size(203, 48);
            _stReglerControlVertikal.TabIndex = 2;
            // 
            // _stReglerControlTiefeGraph
            // 
            _stReglerControlTiefeGraph.AutoSize = true;
            _stReglerControlTiefeGraph.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _stReglerControlTiefeGraph.DataSource = null;
            _stReglerControlTiefeGraph.Dock = DockStyle.Fill;
            _stReglerControlTiefeGraph.Location = new Point(3, 92);
            _stReglerControlTiefeGraph.Name = "_stReglerControlTiefeGraph";
            _stReglerControlTiefeGraph.Size = new Size(203, 48);
            _stReglerControlTiefeGraph.TabIndex = 4;
            // 
            // _stReglerControlPerspektive
            // 
            _stReglerControlPerspektive.AutoSize = true;
            _stReglerControlPerspektive.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _stReglerControlPerspektive.DataSource = null;
            _stReglerControlPerspektive.Dock = DockStyle.Fill;
            _stReglerControlPerspektive.Location = new Point(3, 181);
            _stReglerControlPerspektive.Name = "_stReglerControlPerspektive";
            _stReglerControlPerspektive.Size = new Size(203, 48);
            _stReglerControlPerspektive.TabIndex = 6;
            // 
            // _stReglerControlHorizontal
            // 
            _stReglerControlHorizontal.AutoScroll = true;
            _stReglerControlHorizontal.AutoSize = true;
            _stReglerControlHorizontal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _stReglerControlHorizontal.DataSource = null;
            _stReglerControlHorizontal.Dock = DockStyle.Fill;
            _stReglerControlHorizontal.Location = new Point(212, 3);
            _stReglerControlHorizontal.Name = "_stReglerControlHorizontal";
            _stReglerControlHorizontal.Size = new Size(203, 48);
            _stReglerControlHorizontal.TabIndex = 3;
            // 
            // _stReglerControlTiefeKoordinate
            // 
            _stReglerControlTiefeKoordinate.AutoSize = true;
            _stReglerControlTiefeKoordinate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _stReglerControlTiefeKoordinate.DataSource = null;
            _stReglerControlTiefeKoordinate.Dock = DockStyle.Fill;
            _stReglerControlTiefeKoordinate.Location = new Point(212, 92);
            _stReglerControlTiefeKoordinate.Name = "_stReglerControlTiefeKoordinate";
            _stReglerControlTiefeKoordinate.Size = new Size(203, 48);
            _stReglerControlTiefeKoordinate.TabIndex = 5;
            // 
            // DreiDEinstellungenControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "DreiDEinstellungenControl";
            Size = new Size(430, 292);
            ((ISupportInitialize)errorProvider1).EndInit();
            grbEinstellungen.ResumeLayout(false);
            grbEinstellungen.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
