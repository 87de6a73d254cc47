/*
 * A path input made of a text box that fills a two-column table and a 30-pixel "..." button. The
 * button opens the owned OpenFileDialog at the typed path and, on OK, writes the chosen path back.
 * FileName reads and writes the text box directly, so setting it raises no FileNameChanged; the
 * event comes from the text box's validation after the user leaves it, or from a confirmed dialog
 * pick. The remaining public properties pass straight through to the dialog, which is disposed
 * with the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix.Binding;

namespace privaNix
{
    /// <summary>
    /// File input: the path is typed or picked in the file dialog behind the "..." button, which takes the dialog's
    /// settings from this control.
    /// </summary>
    [ToolboxItem(true)]
    public class SelectFileControl : cylatroUserControl
    {
        private readonly OpenFileDialog _fileDialog = new OpenFileDialog();
        private readonly TextBox _txtFileName = new TextBox();
        private readonly Button _btnDurchsuchen = new Button();

        public SelectFileControl()
        {
            // The first column takes all the remaining width (100 percent), and the second column
            // sizes itself to the button.
            var tlpMain = new TableLayoutPanel { ColumnCount = 2, RowCount = 1, Dock = DockStyle.Fill, Margin = Padding.Empty };
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            _txtFileName.Dock = DockStyle.Fill;
            _txtFileName.Margin = Padding.Empty;
            _btnDurchsuchen.Text = "...";
            _btnDurchsuchen.Width = 30;
            _btnDurchsuchen.Margin = new Padding(3, 0, 0, 0);
            tlpMain.Controls.Add(_txtFileName, 0, 0);
            tlpMain.Controls.Add(_btnDurchsuchen, 1, 0);
            Controls.Add(tlpMain);

            // A typed path counts once the text box is left; a dialog pick counts at once.
            _txtFileName.Validated += (sender, e) => OnFileNameChanged();
            _btnDurchsuchen.Click += BtnDurchsuchen_Click;
        }

        /// <summary>
        /// Raised when the user typed or picked another file.
        /// </summary>
        public event EventHandler FileNameChanged;

        /// <summary>
        /// The path of the file; the value a binder binds.
        /// </summary>
        [DefaultValue("")]
        [BindingTarget]
        public string FileName
        {
            get => _txtFileName.Text;
            // Setting null leaves the box empty.
            set => _txtFileName.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Each of these properties reads and writes the dialog itself, so a value set in the
        /// designer or in code takes effect at the next ShowDialog.
        /// </summary>
        public bool AddExtension { get => _fileDialog.AddExtension; set => _fileDialog.AddExtension = value; }

        public bool CheckFileExists { get => _fileDialog.CheckFileExists; set => _fileDialog.CheckFileExists = value; }

        public bool CheckPathExists { get => _fileDialog.CheckPathExists; set => _fileDialog.CheckPathExists = value; }

        public string DefaultExt { get => _fileDialog.DefaultExt; set => _fileDialog.DefaultExt = value; }

        public bool DereferenceLinks { get => _fileDialog.DereferenceLinks; set => _fileDialog.DereferenceLinks = value; }

        public string Filter { get => _fileDialog.Filter; set => _fileDialog.Filter = value; }

        public int FilterIndex { get => _fileDialog.FilterIndex; set => _fileDialog.FilterIndex = value; }

        public string InitialDirectory { get => _fileDialog.InitialDirectory; set => _fileDialog.InitialDirectory = value; }

        public bool ReadOnlyChecked { get => _fileDialog.ReadOnlyChecked; set => _fileDialog.ReadOnlyChecked = value; }

        public bool RestoreDirectory { get => _fileDialog.RestoreDirectory; set => _fileDialog.RestoreDirectory = value; }

        public bool ShowReadOnly { get => _fileDialog.ShowReadOnly; set => _fileDialog.ShowReadOnly = value; }

        public bool SupportMultiDottedExtensions { get => _fileDialog.SupportMultiDottedExtensions; set => _fileDialog.SupportMultiDottedExtensions = value; }

        public string Title { get => _fileDialog.Title; set => _fileDialog.Title = value; }

        public bool ValidateNames { get => _fileDialog.ValidateNames; set => _fileDialog.ValidateNames = value; }

        protected virtual void OnFileNameChanged()
        {
            FileNameChanged?.Invoke(this, EventArgs.Empty);
        }

        private void BtnDurchsuchen_Click(object sender, EventArgs e)
        {
            // The dialog opens at the file that is typed now.
            _fileDialog.FileName = FileName;
            // On Cancel the typed path stays and no event is raised.
            if (_fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                FileName = _fileDialog.FileName;
                // Raised here because setting FileName raises nothing, and the Validated handler
                // only runs when focus leaves the text box.
                OnFileNameChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the dialog is disposed here; it is not among the child controls, while the
                // text box and the button belong to the table in Controls and go with the base
                // disposal.
                _fileDialog.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
