using System.Windows.Forms;
using melveFen.Forms.Templates;

namespace melveFen.Classes.Templates.TemplateEditor
{
    /// <summary>
    /// Opens the template editor (<see cref="TemplateEditorDialog"/>) on a template text, as the carriers' settings do for
    /// their references and notices; the edited text is <see cref="DataSource"/> once the dialog is saved.
    /// </summary>
    public class TemplateEditorFormController
    {
        /// <summary>The edited template text; set when the dialog closes with OK.</summary>
        public string DataSource { get; set; }

        /// <summary>Shows the editor with <paramref name="template"/>; a cancelled dialog leaves <see cref="DataSource"/> unchanged.</summary>
        public DialogResult ShowDialog(string template)
        {
            using (var dialog = new TemplateEditorDialog())
            {
                dialog.Content = template ?? string.Empty;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    DataSource = dialog.Content;
                }

                return result;
            }
        }
    }
}
