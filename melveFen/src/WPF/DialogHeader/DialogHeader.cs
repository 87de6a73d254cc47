using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.WPF.DialogHeader
{
    /// <summary>
    /// Kopf eines Dialogs: Titel, Beschreibung, Symbol und ein Link (z. B. zur Dokumentation).
    /// </summary>
    public class DialogHeader : UserControl
    {
        private readonly PictureBox _oIcon = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly Label _oTitel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24 };
        private readonly Label _oBeschreibung = new Label { Dock = DockStyle.Fill, AutoSize = false };
        private readonly LinkLabel _oLink = new LinkLabel { Dock = DockStyle.Right, AutoSize = true, Visible = false };
        private string _cHotlinkUrl;

        public DialogHeader()
        {
            Height = 60;
            BackColor = SystemColors.Window;
            _oTitel.Font = new Font(Font, FontStyle.Bold);
            _oLink.LinkClicked += (sender, e) => Process.Start(HotlinkUrl);
            Controls.Add(_oBeschreibung);
            Controls.Add(_oTitel);
            Controls.Add(_oLink);
            Controls.Add(_oIcon);
        }

        public string HeaderTitle
        {
            get { return _oTitel.Text; }
            set { _oTitel.Text = value; }
        }

        public string HeaderDescription
        {
            get { return _oBeschreibung.Text; }
            set { _oBeschreibung.Text = value; }
        }

        public Image IconImage
        {
            get { return _oIcon.Image; }
            set { _oIcon.Image = value; }
        }

        /// <summary>Der Text des Links; ohne Text oder Adresse bleibt der Link verborgen.</summary>
        public string HotlinkTitle
        {
            get { return _oLink.Text; }
            set
            {
                _oLink.Text = value;
                _oLink.Visible = !string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(HotlinkUrl);
            }
        }

        /// <summary>Die Adresse, die der Link öffnet.</summary>
        public string HotlinkUrl
        {
            get { return _cHotlinkUrl; }
            set
            {
                _cHotlinkUrl = value;
                _oLink.Visible = !string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(HotlinkTitle);
            }
        }

        /// <summary>The text under the title (as <see cref="HeaderDescription"/>).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get { return HeaderDescription; }
            set { HeaderDescription = value; }
        }

        /// <summary>The text of the help link (as <see cref="HotlinkTitle"/>).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HelpText
        {
            get { return HotlinkTitle; }
            set { HotlinkTitle = value; }
        }

        /// <summary>The address the help link opens (as <see cref="HotlinkUrl"/>).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HelpUrl
        {
            get { return HotlinkUrl; }
            set { HotlinkUrl = value; }
        }
    }
}
