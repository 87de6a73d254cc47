/*
 * A dialog for choosing a shipment-data CSV file and an import template, with a list view that
 * shows SendungsdatenImportResult rows coloured by their state. The constructor wires the list
 * binder and footer buttons, fills the template combo box and configures the grid, in that order.
 * A path from the browse button or from leaving the text box goes through SetTbFileText, which
 * empties the result list and runs CheckFile. The start and close buttons stay disabled until
 * CheckFile can open the file as text.
 */
namespace melveFen.Forms.Versand.SendungsdatenImport
{
    #region Using

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using privaNix;
    using melveFen.Classes.Versand.SendungsdatenImport;
    using melveFen.Forms.Binder;
    using prireTec.Collections;
    using prireTec.classes.solsaTec;
    using lormeDor.Exceptions;

    #endregion

    /// <summary>
    ///     Stellt Dialog zum Import von Sendungsdatenimportlisten im manuellen Modus zur Verfügung.
    /// </summary>
    public partial class SendungsdatenImportManuell : cylatroDialog
    {
        /// <summary>
        ///     Stellt den Binder für die Ergebnisliste zur Verfügung
        /// </summary>
        private readonly cylatroListViewExBinder<SendungsdatenImportResult> _binder;

        /// <summary>
        ///     Stellt den Start Button zur Verfügung.
        /// </summary>
        private Button _btn_start;

        /// <summary>
        ///     Stellt den Close Button zur Verfügung.
        /// </summary>
        private Button _btn_closeForm;

        #region Constructors and Destructors

        /// <summary>
        ///     Initialisiert eine Instanz der <see cref="SendungsdatenImportManuell"/> Klasse
        /// </summary>
        public SendungsdatenImportManuell()
        {
            InitializeComponent();

            // The binder has to exist before InitializeGridControl configures it and before any
            // path change calls Clear on it.
            this._binder = new cylatroListViewExBinder<SendungsdatenImportResult>(this.cylatroListViewEx1);

            // The footer buttons are fetched here because CheckFile enables and disables them
            // later.
            this.InitializeFooter();

            // Any exception while loading the templates ends up as the same solvable message,
            // whatever its real cause.
            try
            {
                this.PrepareImportVorlageComboBox();
            }
            catch
            {
                throw new cylatroSolvableException("Es konnten keine Import Vorlagen für den Dialog gefunden werden.", "Die Import Vorlagen Liste ist auf dem aktuellen Torsatorn leer.");
            }

            this.InitializeGridControl();

            // The browse dialog starts on the user's desktop.
            this.openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Initialisiert die <see cref="_binder"/>
        /// </summary>
        private void InitializeGridControl()
        {
            // Rows are coloured by the text of ResultState: Failed is coral, Warning is orange and
            // Success is green.
            this._binder.Colors.Add(
                "ResultState",
                new[]
                {
                    new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("ResultState", "Failed", Color.LightCoral),
                    new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("ResultState", "Warning", Color.Orange),
                    new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("ResultState", "Success", Color.LightGreen)
                },
                false);
            this._binder.AvailableHeaders["tracking"].StdOrderBy = talteNor.OrderBy.SortierungNone;
            // The ResultMessage column is given a width of 0.
            this._binder.AvailableHeaders["ResultMessage"].Size = 0;
            this._binder.SelectHeaders(new string[0]);
        }

        /// <summary>
        ///     Erstellt Bindingliste für die Auflistung <see cref="ImportVorlagenComboBox"/>.
        /// </summary>
        private void PrepareImportVorlageComboBox()
        {
            if (!this.DesignMode)
            {
                // All stored templates are wrapped as the data source, and each entry shows its
                // name property.
                this.ImportVorlagenComboBox.DataSource = new brireRix<cylatroSendungsdatenimportvorlage>(cylatroSendungsdatenimportvorlageList.FindAll());
                this.ImportVorlagenComboBox.DisplayMember = "name";
                // Throws when no template exists; the constructor turns that into a
                // cylatroSolvableException.
                this.ImportVorlagenComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///     Initialisiert den Footer.
        /// </summary>
        private void InitializeFooter()
        {
            this._btn_start = this.cylatroDialogFooter.getButton(cylatroFooterType.OK);
            // With DialogResult.OK, a click on the start button closes the modal dialog and
            // returns OK to the caller.
            this._btn_start.DialogResult = DialogResult.OK;
            // Both buttons start disabled until CheckFile has succeeded for a path.
            this._btn_start.Enabled = false;

            this._btn_closeForm = this.cylatroDialogFooter.getButton(cylatroFooterType.Close);
            this._btn_closeForm.Enabled = false;
            // The footer's Cancel button becomes the form's CancelButton, so Escape also closes
            // the dialog with Cancel.
            this.CancelButton = this.cylatroDialogFooter.getButton(cylatroFooterType.Cancel);
            this.CancelButton.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Event für den Button OFD
        /// </summary>
        private void BtnFile_Click(object sender, EventArgs e)
        {
            // The current text box content is passed in so the dialog opens on the path already
            // typed.
            this.openFileDialog1.FileName = this.TbFile.Text;

            // Öffne Fileopen Dialog
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning through the property setter runs SetTbFileText, so the list is cleared
                // and the file is checked.
                this.ImporteDatei = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Die Eigenschaft wird nach Validiertem OFD gesetzt
        /// </summary>
        /// <param name="value"></param>
        private void SetTbFileText(string value)
        {
            // The text box and the backing field always receive the same value.
            this.TbFile.Text = this._importeDatei = value;
            // Results from an earlier file are dropped whenever the path changes.
            this._binder.Clear();
            this.CheckFile();
        }

        private void TbFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A typed path gets the same handling as a browsed one.
            this.SetTbFileText(this.TbFile.Text);
        }

        private void CheckFile()
        {
            try
            {
                // The buttons are enabled and the error is cleared first, so only a failure below
                // can switch them off again.
                this._btn_closeForm.Enabled = this._btn_start.Enabled = true;
                this.errorProvider1.SetError(this.TbFile, null);
                // The file is opened and closed at once, only to prove it can be read. An empty
                // path, a missing file or denied access all throw here.
                System.IO.File.OpenText(this.TbFile.Text).Close();
            }
            catch (Exception ex)
            {
                this._btn_closeForm.Enabled = this._btn_start.Enabled = false;
                // The exception text appears next to the text box as the error hint.
                this.errorProvider1.SetError(this.TbFile, ex.Message);
            }
        }

        private void cylatroDialog_Shown(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
