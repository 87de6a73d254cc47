/*
 * Shows a checklist web page as a modal dialog, with a header above it and an OK/Cancel footer
 * below it, and returns the button the user pressed as the DialogResult. InitializeComponent
 * builds and lays out the controls, and the constructor then wires the footer buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;
using melveFen.Properties;

namespace melveFen.Classes.Update
{
    public class UpdateToReleaseAgreements : cylatroForm
    {
        private IContainer components;

        /// <summary>
        /// DialogResult on the footer buttons lets OK or Cancel close the modal dialog and return
        /// the matching result to the caller.
        /// </summary>
        public UpdateToReleaseAgreements()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Script errors from the loaded page are hidden so they do not show pop-ups over
                // the dialog.
                webBrowser.ScriptErrorsSuppressed = true;
                cylatroDialogFooter.getButton(cylatroFooterType.OK).DialogResult = DialogResult.OK;
                cylatroDialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The web browser is added before the footer and header, so the docked header and footer
        /// take their space first and the browser fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateToReleaseAgreements));
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            base.SuspendLayout();
            this.dialogHeader.Dock = DockStyle.Top;
            this.dialogHeader.HeaderDescription = "Bitte lesen Sie die folgenden Hinweise aufmerksam durch.";
            this.dialogHeader.HeaderTitle = "Hinweise zum Update auf die Wawi 1.0";
            this.dialogHeader.HotlinkTitle = "Die Seite wird nicht korrekt dargestellt?";
            this.dialogHeader.HotlinkUrl = "http://handbuch.example/Checkliste:_Der_Umstieg_auf_Wawi_1.0";
            this.dialogHeader.IconImage = Properties.Resources.jtlicon;
            this.dialogHeader.Location = new Point(0, 0);
            this.dialogHeader.MaximumSize = new Size(4000, 50);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new Size(1184, 50);
            this.dialogHeader.TabIndex = 0;
            this.cylatroDialogFooter.BackColor = SystemColors.Control;
            this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter.Buttons"));
            this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter.Buttons1"));
            this.cylatroDialogFooter.Dock = DockStyle.Bottom;
            this.cylatroDialogFooter.Location = new Point(0, 520);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new Size(1184, 42);
            this.cylatroDialogFooter.TabIndex = 1;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new Point(0, 50);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(1184, 470);
            this.webBrowser.TabIndex = 2;
            this.webBrowser.Url = new System.Uri("http://handbuch.example/Checkliste:_Der_Umstieg_auf_Wawi_1.0", System.UriKind.Absolute);
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1184, 562);
            base.ControlBox = false;
            base.Controls.Add(this.webBrowser);
            base.Controls.Add(this.cylatroDialogFooter);
            base.Controls.Add(this.dialogHeader);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(1200, 600);
            base.Name = "UpdateToReleaseAgreements";
            this.Text = "Hinweise zum Update auf die Wawi 1.0";
            base.ResumeLayout(false);
        }

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;
        private cylatroDialogFooter cylatroDialogFooter;
        private System.Windows.Forms.WebBrowser webBrowser;
    }
}
