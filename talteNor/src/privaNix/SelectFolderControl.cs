using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix.Binding;

namespace privaNix
{
    /// <summary>
    /// Folder input: the path is typed or picked in the folder dialog behind the "..." button.
    /// </summary>
    [ToolboxItem(true)]
    public class SelectFolderControl : cylatroUserControl
    {
        private readonly FolderBrowserDialog _folderDialog = new FolderBrowserDialog();
        private readonly TextBox _txtFolderName = new TextBox();
        private readonly Button _btnDurchsuchen = new Button();

        public SelectFolderControl()
        {
            var tlpMain = new TableLayoutPanel { ColumnCount = 2, RowCount = 1, Dock = DockStyle.Fill, Margin = Padding.Empty };
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            _txtFolderName.Dock = DockStyle.Fill;
            _txtFolderName.Margin = Padding.Empty;
            _btnDurchsuchen.Text = "...";
            _btnDurchsuchen.Width = 30;
            _btnDurchsuchen.Margin = new Padding(3, 0, 0, 0);
            tlpMain.Controls.Add(_txtFolderName, 0, 0);
            tlpMain.Controls.Add(_btnDurchsuchen, 1, 0);
            Controls.Add(tlpMain);

            // A typed path counts once the text box is left; a dialog pick counts at once.
            _txtFolderName.Validated += (sender, e) => OnSelectedPathChanged();
            _btnDurchsuchen.Click += BtnDurchsuchen_Click;
        }

        /// <summary>
        /// Raised when the user typed or picked another path.
        /// </summary>
        public event EventHandler SelectedPathChanged;

        /// <summary>
        /// The path; the value a binder binds.
        /// </summary>
        [DefaultValue("")]
        [BindingTarget]
        public string SelectedPath
        {
            get => _txtFolderName.Text;
            set => _txtFolderName.Text = value ?? string.Empty;
        }

        [DefaultValue("")]
        public string Description
        {
            get => _folderDialog.Description;
            set => _folderDialog.Description = value;
        }

        [DefaultValue(true)]
        public bool ShowNewFolderButton
        {
            get => _folderDialog.ShowNewFolderButton;
            set => _folderDialog.ShowNewFolderButton = value;
        }

        protected virtual void OnSelectedPathChanged()
        {
            SelectedPathChanged?.Invoke(this, EventArgs.Empty);
        }

        private void BtnDurchsuchen_Click(object sender, EventArgs e)
        {
            // The dialog opens at the path that is typed now.
            _folderDialog.SelectedPath = SelectedPath;
            if (_folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                SelectedPath = _folderDialog.SelectedPath;
                OnSelectedPathChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _folderDialog.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
