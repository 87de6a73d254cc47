/*
 * Editor control holding two free-text templates, one for package labels and one for emails, which
 * are read and written together as XML through Text. Each text box has its own context menu. The
 * Information item of each menu is filled by a separate ObjectPropertiesMenuBuilder. Both builders
 * share the renderer set through Renderer, and picking an entry appends its value to the matching
 * box.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor.ObjectPropertiesMenu;
using privaNix;
using melveFen.Classes.Templates.Renderer;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor
{
    internal partial class BenutzerdefinierteVorlagenEditor : cylatroUserControl, IVorlagenEditor
    {
        private readonly ObjectPropertiesMenuBuilder pro_packageExportMenu;

        private readonly ObjectPropertiesMenuBuilder mOrderExportMenu;

        public override string Text
        {
            get
            {
                // Line breaks are removed before serializing, so a multi-line template is stored
                // on one line: "A\r\nB" becomes "AB".
                XElement xTemplate = new XElement("Templates", new XElement("Package", this.packagetemplate.Text.Replace("\r\n", "")), new XElement("Email", this.mailtemplate.Text.Replace("\r\n", "")));
                return xTemplate.ToString();
            }
            set
            {
                try
                {
                    XElement xTemplate = XElement.Parse(value, LoadOptions.PreserveWhitespace);
                    XElement xPackage = xTemplate.Element("Package");
                    XElement xEMail = xTemplate.Element("Email");
                    // A missing element gives an empty box. The replacement only changes the exact
                    // sequence "\n\r".
                    this.packagetemplate.Text = ((string)xPackage ?? string.Empty).Replace("\n\r", "\r\n");
                    this.mailtemplate.Text = ((string)xEMail ?? string.Empty).Replace("\n\r", "\r\n");
                }
                catch
                {
                    this.packagetemplate.Text = string.Empty;
                    this.mailtemplate.Text = string.Empty;
                }
            }
        }

        public IRenderer Renderer
        {
            get
            {
                return this.pro_packageExportMenu.Renderer;
            }
            set
            {
                // Both builders get the same renderer, but the getter reads it from the package
                // builder only.
                this.mOrderExportMenu.Renderer = (this.pro_packageExportMenu.Renderer = value);
            }
        }

        public BenutzerdefinierteVorlagenEditor()
        {
            this.InitializeComponent();
            this.pro_packageExportMenu = new ObjectPropertiesMenuBuilder();
            this.mOrderExportMenu = new ObjectPropertiesMenuBuilder();
            this.pro_packageExportMenu.Click += new EventHandler<ObjectPropertiesMenuClickEventArgs>(this.packageMenu_Click);
            this.pro_packageExportMenu.MenuItem = this.fil_packageInformation;
            this.mOrderExportMenu.Click += new EventHandler<ObjectPropertiesMenuClickEventArgs>(this.mailMenu_Click);
            this.mOrderExportMenu.MenuItem = this.fil_mailInformation;
        }

        private void packageMenu_Click(object c, ObjectPropertiesMenuClickEventArgs e)
        {
            // AppendText adds the value at the end of the text, not at the caret.
            this.packagetemplate.AppendText(e.Value);
        }

        private void mailMenu_Click(object c, ObjectPropertiesMenuClickEventArgs e)
        {
            this.mailtemplate.AppendText(e.Value);
        }
    }
}
