using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Style.Controls.DotLiquidTextControl;
using melveFen.Forms.Templates.TemplateEditor.Preview;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using privaNix;
using privaNix.Binding;

namespace melveFen.Forms.Templates.TemplateEditor
{
    /// <summary>
    /// Edits a DotLiquid template (a mail text, a file name, a part of an export) beside its preview, rendered with the
    /// render data of the output's design object.
    /// </summary>
    [ToolboxItem(false)]
    public class TemplateEditorControl : cylatroUserControl, IBindableControl<string>
    {
        private readonly PlainTemplateControl _ctrlTemplate;
        private readonly MultiPreviewControl _ctrlPreview;

        public TemplateEditorControl()
        {
            SplitContainer scMain = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            _ctrlTemplate = new PlainTemplateControl { Dock = DockStyle.Fill, ShowLineNumbers = true };
            _ctrlPreview = new MultiPreviewControl { Dock = DockStyle.Fill, Renderer = Render, ReadOnly = true };
            scMain.Panel1.Controls.Add(_ctrlTemplate);
            scMain.Panel2.Controls.Add(_ctrlPreview);
            Controls.Add(scMain);

            _ctrlTemplate.OnTextHasChanged += () =>
                                              {
                                                  _ctrlPreview.Template = _ctrlTemplate.Text;
                                                  ValueChanged?.Invoke(this, EventArgs.Empty);
                                              };
        }

        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>The template's text; the value a binder binds.</summary>
        [BindingTarget]
        public string Value
        {
            get => _ctrlTemplate.Text;
            set => _ctrlTemplate.Text = value;
        }

        /// <summary>The template's text, as <see cref="Value"/>.</summary>
        public string Datasource
        {
            get => Value;
            set => Value = value;
        }

        /// <summary>The data the preview renders the template with.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderData RenderData
        {
            get => _ctrlPreview.RenderData;
            set => _ctrlPreview.RenderData = value;
        }

        /// <summary>
        /// The preview's text of <paramref name="templateText"/>; a faulty template throws its errors, which the preview shows.
        /// </summary>
        private static string Render(IRenderData renderData, string templateText)
        {
            Template template = new Template(templateText);
            return template.Render(renderData, out string text) ? text : throw new AggregateException(template.Errors);
        }
    }
}
