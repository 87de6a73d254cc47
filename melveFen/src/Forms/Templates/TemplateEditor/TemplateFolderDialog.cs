using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Templates.Resources;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Templates.TemplateEditor
{
    /// <summary>
    /// Sets the name of a folder (not in the first commit; written from <see cref="SelectFolderTemplateControl"/>, which opens
    /// it, and its texts in <see cref="TemplatesResources"/>): chosen directly in a folder dialog, or created from a template
    /// that names it by the fields of the output.
    /// </summary>
    [ToolboxItem(false)]
    public class TemplateFolderDialog : BaseForm
    {
        private readonly RadioButton _rbDirekt = new RadioButton { AutoSize = true, Text = TemplatesResources.TemplateFolderDialog_VerzeichnisnameDirektWaehlen };
        private readonly RadioButton _rbTemplate = new RadioButton { AutoSize = true, Text = TemplatesResources.TemplateFolderDialog_VerzeichnisnameTemplateErzeugen };
        private readonly TextBox _txtOrdner = new TextBox { Name = "txtOrdner", Dock = DockStyle.Fill };
        private readonly Button _btnOrdner = new Button { Name = "btnOrdner", Text = "…", AutoSize = true };
        private readonly TemplateEditorControl _ctrlTemplate = new TemplateEditorControl { Dock = DockStyle.Fill };
        private readonly FolderBrowserDialog _folderBrowserDialog = new FolderBrowserDialog();

        public TemplateFolderDialog()
        {
            Name = "TemplateFolderDialog";
            Text = TemplatesResources.TemplateFolderDialog_VerzeichnisnameFestlegen;
            Width = 700;
            Height = 500;

            cylatroDialogHeader ctrlHeader = new cylatroDialogHeader
                                             {
                                                 Dock = DockStyle.Top,
                                                 Text = TemplatesResources.TemplateFolderDialog_HeaderText_VerzeichnisnamenFestlegen,
                                                 Description = TemplatesResources.TemplateFolderDialog_HeaderDescription_VerzeichnisnamenFestlegen,
                                                 HelpText = TemplatesResources.TemplateFolderDialog_HeaderHelptext_VerzeichnisnamenFestlegen
                                             };
            cylatroDialogFooter ctrlFooter = new cylatroDialogFooter { Name = "footer", Dock = DockStyle.Bottom };
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });

            TableLayoutPanel tlpOrdner = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2, RowCount = 1 };
            tlpOrdner.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpOrdner.ColumnStyles.Add(new ColumnStyle());
            tlpOrdner.Controls.Add(_txtOrdner, 0, 0);
            tlpOrdner.Controls.Add(_btnOrdner, 1, 0);

            TableLayoutPanel tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(_rbDirekt, 0, 0);
            tlpMain.Controls.Add(tlpOrdner, 0, 1);
            tlpMain.Controls.Add(_rbTemplate, 0, 2);
            tlpMain.Controls.Add(_ctrlTemplate, 0, 3);

            Controls.Add(tlpMain);
            Controls.Add(ctrlHeader);
            Controls.Add(ctrlFooter);
            ctrlFooter.AssignToForm(this);

            _btnOrdner.Click += (sender, e) =>
            {
                _folderBrowserDialog.SelectedPath = _txtOrdner.Text;
                if (_folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                    _txtOrdner.Text = _folderBrowserDialog.SelectedPath;
            };
            // Only the input of the chosen way is open.
            _rbDirekt.CheckedChanged += (sender, e) => tlpOrdner.Enabled = _rbDirekt.Checked;
            _rbTemplate.CheckedChanged += (sender, e) => _ctrlTemplate.Enabled = _rbTemplate.Checked;
            _rbDirekt.Checked = true;
            _ctrlTemplate.Enabled = false;
        }

        /// <summary>
        /// The folder: the chosen one, or the template. A name that holds a DotLiquid expression opens as a template.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedPath
        {
            get => _rbTemplate.Checked ? _ctrlTemplate.Value : _txtOrdner.Text;
            set
            {
                bool isTemplate = value != null && (value.Contains("{{") || value.Contains("{%"));
                _ctrlTemplate.Value = isTemplate ? value : string.Empty;
                _txtOrdner.Text = isTemplate ? string.Empty : value;
                _rbTemplate.Checked = isTemplate;
                _rbDirekt.Checked = !isTemplate;
            }
        }

        /// <summary>The folder that the folder dialog shows at its top.</summary>
        public Environment.SpecialFolder RootFolder
        {
            get => _folderBrowserDialog.RootFolder;
            set => _folderBrowserDialog.RootFolder = value;
        }

        /// <summary>The text above the folder dialog's tree.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get => _folderBrowserDialog.Description;
            set => _folderBrowserDialog.Description = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _folderBrowserDialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
