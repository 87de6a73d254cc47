using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using CYLATRO.Database.Update.Abstraction.Models;
using static CYLATRO.Database.Update.Abstraction.UpdateModus;
 
namespace CYLATRO.Database.Updater.Forms.Controls
{
    /// <summary>
    /// Kontrolle zum Anzeigen von Fortschritt.
    /// </summary>
    public partial class UpdateInfoControl : cylatroUserControl
    {
        #region Felder

        /// <summary>
        /// Mappt das UpdateInfo Objekt auf die Kontrolle
        /// </summary>
        private readonly ObjectBinder<UpdateInfoControl, UpdateInfo> _binder;

        private readonly SimpleAction _showErrorFile = new SimpleAction();

        private int _anzahlTorsatornAktuell;

        private Modus _updateModus;

        private readonly Timer _timer = new Timer();

        private int _fehlerAnzahl;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="UpdateInfoControl"/> Klasse.
        /// </summary>
        public UpdateInfoControl()
        {
            InitializeComponent();
            // Created after InitializeComponent because it needs errorProvider1, and before
            // InitializeBindings, which registers on it.
            _binder = new ObjectBinder<UpdateInfoControl, UpdateInfo>(this, errorProvider1);
            _anzahlTorsatornAktuell = 0;
            AnzahlTorsatornMaximum = 0;
            _showErrorFile.Bind(btnFehlerlogsAnzeigen);
            // Kept disabled until AnzahlFehler reports a value above 0.
            btnFehlerlogsAnzeigen.Enabled = false;
            InitializeBindings();
            InitializeTextBox();

            progressBar1.Maximum = 100;
            progressBar1.MarqueeAnimationSpeed = 30;

            // The SQL textbox is refreshed by polling every 2000 ms rather than on each assignment
            // of SqlScript, so the shown statement can lag up to two seconds behind the current
            // one.
            _timer.Interval = 2000;
            _timer.Tick += SetTextboxSqlDetails;
            _timer.Start();
            _fehlerAnzahl = 0;
            
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Gets the action for opening the error file.
        /// </summary>
        public ISimpleAction ShowErrorFile => _showErrorFile;

        /// <summary>
        /// Gets or sets the SQL script to update dynamically
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SqlScript { get; set; }

        /// <summary>
        /// Gets or sets the update information to display.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UpdateInfo Datasource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        /// <summary>
        /// Gets or sets the update modus.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Modus UpdateModus
        {
            get => _updateModus;
            set
            {
                _updateModus = value;
                // The mode is shown through its ToString, so the label and the hint text read
                // whatever name the Modus value carries.
                lblArtAnzeige.Text = string.Format(@"{0} wurde gestartet", _updateModus);
                lblHinweis.Text =
                    $"{_updateModus} wurde gestartet. Bitte haben Sie Geduld. Je nach Umfang Ihrer Datenbank kann dieser Vorgang mehrere Stunden dauern.";
            }
        }

        /// <summary>
        /// Gets or sets the database progress as a value between 0 and 100.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Progress
        {
            get => progressBar1.Value;
            set
            {
                // Repeating the current value returns early only while the bar is in continuous
                // style, so an equal value still resets a marquee bar to continuous.
                if (progressBar1.Value == value && progressBar1.Style == ProgressBarStyle.Continuous)
                {
                    return;
                }

                if (value < 0)
                {
                    /*Falls ein Wert < 0 übergeben wird, 
                     wird der marquee Styl eingestellt. Hierbei muss der Wert von 
                     Value auf 0 gesetzt werden, andernfalls wird eine ArgumentOutOfBoundException geworfen 
                     (siehe https://msdn.microsoft.com/en-us/library/system.windows.forms.progressbar(v=vs.110).aspx).*/
                    progressBar1.Value = 0;
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    return;
                }

                // Style must switch back to continuous before the value is applied, otherwise a
                // bar left in marquee style would keep animating and not show the percentage.
                progressBar1.Style = ProgressBarStyle.Continuous;
                // The maximum is 100, so a value above 100 throws here; callers must clamp to
                // 0..100 or pass a negative value for marquee.
                progressBar1.Value = value;
            }
        }       

        /// <summary>
        /// Gets or sets the database name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Datenbankname
        {
            get => lblDatenbankName.Text;
            set => lblDatenbankName.Text = value; 
        }

        /// <summary>
        /// Gets or sets the number of tenants processed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AnzahlMandantAktuell
        {
            get => _anzahlTorsatornAktuell;
            set
            {
                _anzahlTorsatornAktuell = value;
                // The total is read at the moment the current count changes, so
                // AnzahlTorsatornMaximum must be set first; with 3 of 12 done the label reads
                // "3/12", and without the total it reads "3/0".
                lblAnzahlAnzeige.Text = string.Format(@"{0}/{1}", _anzahlTorsatornAktuell, AnzahlTorsatornMaximum);
            }
        }

        /// <summary>
        /// Gets or sets the total number of tenants.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AnzahlTorsatornMaximum { get; set; }

        /// <summary>
        /// Gets or sets the version of the database.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Version
        {
            get => lblVersion.Text;
            set => lblVersion.Text = value ;
        }

        /// <summary>
        /// Gets or sets the number of errors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AnzahlFehler
        {
            get => _fehlerAnzahl;
            set
            {
                _fehlerAnzahl = value;
                 // The button is only ever enabled, never disabled again, so once any error has
                 // been counted the log stays reachable even if the count later drops to 0.
                 if (value > 0)
                EnableBtnFehlerlogsAnzeigen();
            }
        }

        /// <summary>
        /// Gets or sets the current progress message.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ProgressMessage
        {
            get => lblProgressMessage.Text;
            set
            {
                // Skips assignment when unchanged to avoid relayout of the auto-sized label on
                // every repeated message.
                if (lblProgressMessage.Text == value)
                    return;

                lblProgressMessage.Text = value;
            }
        }
        #endregion

        #region Methoden


        /// <summary>
        /// Makes the error log button visible.
        /// </summary>
        public void EnableBtnFehlerlogsAnzeigen()
        {
            // AnzahlFehler may be set off the UI thread, so the call is marshalled back before the
            // button is touched.
            if (btnFehlerlogsAnzeigen.InvokeRequired)
            {
                btnFehlerlogsAnzeigen.Invoke((MethodInvoker) EnableBtnFehlerlogsAnzeigen);
                return;
            }

            btnFehlerlogsAnzeigen.Enabled = true;
        }
        
        /// <summary>
        /// Runs on the UI thread through the Forms timer, so copying SqlScript into the textbox
        /// needs no Invoke even when SqlScript is set from another thread.
        /// </summary>
        private void SetTextboxSqlDetails(object sender, EventArgs e)
        {
            tBoxSqlDetails.Text = SqlScript;
        }


        /// <summary>
        /// Initializes the SQL textbox visibility and appearance.
        /// </summary>
        private void InitializeTextBox()
        {
            tBoxSqlDetails.Visible = false;
            tBoxSqlDetails.ReadOnly = true;
            tBoxSqlDetails.BackColor = Color.White;
            tBoxSqlDetails.ForeColor = Color.Black;
        }

        /// <summary>
        /// Bindet die Eigenschaften des UpdateInfo Objektes mit der Kontrolle.
        /// </summary>
        private void InitializeBindings()
        {

            // The total is bound before the current count so that, if the binder applies bindings
            // in this order, the "x/y" label already knows its denominator.
            _binder.Bind(
                    ds => ds.AnzahlMandantMax,
                ctrl => ctrl.AnzahlTorsatornMaximum);
            _binder.Bind(
                ds => ds.SourceMandant,
                ctrl => ctrl.Datenbankname);
            _binder.Bind(
                ds => ds.AnzahlMandantAktuell,
                ctrl => ctrl.AnzahlMandantAktuell);
            _binder.Bind(
                    ds => ds.AktuelleVersion,
                ctrl => ctrl.Version);

            _binder.Bind(ds => ds.AnzahlFehler,
                ctrl => ctrl.AnzahlFehler);

            _binder.Bind(
                    ds => ds.UpdateModus,
                ctrl => ctrl.UpdateModus);

            _binder.Bind(
                ds=>ds.CurrentSql,
                ctrl=>ctrl.SqlScript);
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            // The button caption follows the textbox visibility, so both must be toggled together
            // here.
            tBoxSqlDetails.Visible = !tBoxSqlDetails.Visible;
            if (tBoxSqlDetails.Visible)
                btnDetails.Text = @"Details verbergen";
            else btnDetails.Text = @"Details anzeigen";
        }

        #endregion <Region Methoden>
    }
}
