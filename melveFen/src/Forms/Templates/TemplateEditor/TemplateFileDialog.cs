using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Templates.Resources;
using prireTec.Templates.Renderer;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Templates.TemplateEditor
{
    /// <summary>
    /// Sets the name of an output's file: chosen directly in a file dialog, or created from a template that names it
    /// by the fields of the output (<c>Rechnung_{{ cRechnungsnummer }}.pdf</c>).
    /// </summary>
    [ToolboxItem(false)]
    public class TemplateFileDialog : BaseForm
    {
        private readonly RadioButton _rbDirekt = new RadioButton { AutoSize = true, Text = TemplatesResources.TemplateFileDialog_DateinameDirektWaehlen };
        private readonly RadioButton _rbTemplate = new RadioButton { AutoSize = true, Text = TemplatesResources.TemplateFileDialog_DateinameAusTemplateErzeugen };
        private readonly SelectFileControl _ctrlDatei = new SelectFileControl { Dock = DockStyle.Fill, CheckFileExists = false };
        private readonly TemplateEditorControl _ctrlTemplate = new TemplateEditorControl { Dock = DockStyle.Fill };

        public TemplateFileDialog()
        {
            Name = "TemplateFileDialog";
            Text = TemplatesResources.TemplateFileDialog_DateinameFestlegen;
            Width = 700;
            Height = 500;

            cylatroDialogHeader ctrlHeader = new cylatroDialogHeader
                                             {
                                                 Dock = DockStyle.Top,
                                                 Text = TemplatesResources.TemplateFileDialog_HeaderText,
                                                 Description = TemplatesResources.TemplateFileDialog_HeaderDescription,
                                                 HelpText = TemplatesResources.TemplateFileDialog_HeaderHelptext
                                             };
            cylatroDialogFooter ctrlFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });

            TableLayoutPanel tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(_rbDirekt, 0, 0);
            tlpMain.Controls.Add(_ctrlDatei, 0, 1);
            tlpMain.Controls.Add(_rbTemplate, 0, 2);
            tlpMain.Controls.Add(_ctrlTemplate, 0, 3);

            Controls.Add(tlpMain);
            Controls.Add(ctrlHeader);
            Controls.Add(ctrlFooter);
            ctrlFooter.AssignToForm(this);

            // Only the input of the chosen way is open.
            _rbDirekt.CheckedChanged += (sender, e) => _ctrlDatei.Enabled = _rbDirekt.Checked;
            _rbTemplate.CheckedChanged += (sender, e) => _ctrlTemplate.Enabled = _rbTemplate.Checked;
            _rbDirekt.Checked = true;
            _ctrlTemplate.Enabled = false;
        }

        /// <summary>
        /// The file's name: the chosen file, or the template. A name that holds a DotLiquid expression opens as a template.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName
        {
            get => _rbTemplate.Checked ? _ctrlTemplate.Value : _ctrlDatei.FileName;
            set
            {
                bool isTemplate = value != null && (value.Contains("{{") || value.Contains("{%"));
                _ctrlTemplate.Value = isTemplate ? value : string.Empty;
                _ctrlDatei.FileName = isTemplate ? string.Empty : value;
                _rbTemplate.Checked = isTemplate;
                _rbDirekt.Checked = !isTemplate;
            }
        }

        /// <summary>The folder the file dialog opens in.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InitialDirectory
        {
            get => _ctrlDatei.InitialDirectory;
            set => _ctrlDatei.InitialDirectory = value;
        }

        /// <summary>The data the template's preview renders the name with.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderData RenderData
        {
            get => _ctrlTemplate.RenderData;
            set => _ctrlTemplate.RenderData = value;
        }
    }
}
