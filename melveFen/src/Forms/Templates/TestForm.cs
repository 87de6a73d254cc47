/*
 * Hosts a TemplateComboBox, fills it with three fixed template items after designer setup, and
 * passes its Value straight through to that control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Templates
{
    public partial class TestForm : Form
    {
        public TestForm()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because templateComboBox1 stays null until that
            // call creates it.
            templateComboBox1.DataSource = new[]
            {
                new TemplateComboBoxItem("Vorname", "{{Vorname}}", true),
                new TemplateComboBoxItem("Nachname", "{{Nachname}}", true),
                new TemplateComboBoxItem("Benutzerdefiniert", "{{CustomContent}}", false),
            };
        }

        /// <summary>
        /// Hidden keeps the designer from writing Value into InitializeComponent, where it would
        /// run before the DataSource is assigned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get => templateComboBox1.Value;
            set => templateComboBox1.Value = value;
        }
    }
}
