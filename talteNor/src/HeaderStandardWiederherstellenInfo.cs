/*
 * Builds a fixed-size notice dialog, with no maximize or minimize box, that tells the user the
 * list's column settings will be reset to the default for every user and machine.
 */
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace talteNor
{
    /// <summary>
    /// Hinweis, bevor die Spalteneinstellungen einer Liste auf den Standard zurückgesetzt werden.
    /// </summary>
    public class HeaderStandardWiederherstellenInfo : cylatroDialog
    {
        public HeaderStandardWiederherstellenInfo()
        {
            Text = "Standard wiederherstellen";
            ClientSize = new Size(380, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Setting DialogResult lets a click on OK close the dialog and return OK from
            // ShowDialog without any click handler.
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(290, 75) };
            Controls.Add(new Label
            {
                Text = "Die Spalteneinstellungen dieser Liste werden für alle Benutzer und Rechner auf den Standard zurückgesetzt.",
                Location = new Point(12, 12),
                Size = new Size(356, 55)
            });
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
