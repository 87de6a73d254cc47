/*
 * A header panel for a dialog that shows a bold title above a description. Text and Description
 * read and write the two labels. The image, resource name and help properties are only stored
 * here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Kopfzeile eines Dialogs: Titel, Beschreibung, Bild und Verweis auf die Hilfe.
    /// </summary>
    public class cylatroDialogHeader : Panel
    {
        private readonly Label lblTitel = new Label { Dock = DockStyle.Top, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Height = 20 };
        private readonly Label lblBeschreibung = new Label { Dock = DockStyle.Fill };

        public cylatroDialogHeader()
        {
            Height = 60;
            // The description is added before the title because docking lays out the last-added
            // control first. The title therefore takes the top 20 pixels and the description fills
            // the rest.
            Controls.Add(lblBeschreibung);
            Controls.Add(lblTitel);
        }

        public override string Text
        {
            get { return lblTitel.Text; }
            set { lblTitel.Text = value; }
        }

        public string Description
        {
            get { return lblBeschreibung.Text; }
            set { lblBeschreibung.Text = value; }
        }

        public Image TextImage { get; set; }

        public string TextResourceName { get; set; }

        public string HelpUrl { get; set; }

        public string HelpText { get; set; }

        public Image HelpImage { get; set; }
    }
}
