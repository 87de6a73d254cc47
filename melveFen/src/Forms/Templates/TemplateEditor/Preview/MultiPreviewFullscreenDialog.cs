/*
 * Shows a rendered template in a read-only preview filling a dialog, between a header and a footer
 * whose only button is Close. Its public properties pass straight through to the embedded
 * MultiPreviewControl, so callers set the render data, template text and modes on the dialog.
 * Header and window texts come from the resource strings, which replace the designer defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Templates.Resources;
using privaNix;
using privaNix.Dialog;
using prireTec.Templates.Renderer;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Templates.TemplateEditor.Preview
{
    public class MultiPreviewFullscreenDialog : BaseForm, ILocalizable
    {
        /// <summary>
        /// The order matters: the footer buttons must exist before InitializeButtons looks up the
        /// Close button.
        /// </summary>
        public MultiPreviewFullscreenDialog()
        {
            InitializeComponent();
            InitializeFooterButtons();
            ctrlFooter.AssignToForm(this);
            // The embedded preview cannot open another fullscreen view, and its text cannot be
            // edited.
            ctrlPreview.EnableFullscreen = false;
            ctrlPreview.ReadOnly = true;

            InitializeButtons();
            InitializeLocalizations();
        }

        #region Implementation of ILocalizable

        public void InitializeLocalizations()
        {
            ctrlHeader.HelpText = TemplatesResources.MultiPreviewFullscreenDialog_CtrlHeaderHelpText;
            ctrlHeader.Text = TemplatesResources.MultiPreviewFullscreenDialog_CtrlHeaderText;
            Text = TemplatesResources.MultiPreviewFullscreenDialog_Vorschau;
        }

        #endregion

        /// <summary>
        /// The Hidden attribute keeps the designer from writing these runtime-only values into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IRenderData> RenderDataBrowser
        {
            get => ctrlPreview.RenderDataBrowser;
            set => ctrlPreview.RenderDataBrowser = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderData RenderData
        {
            get => ctrlPreview.RenderData;
            set => ctrlPreview.RenderData = value;
        }

        /// <summary>
        /// The template text the preview renders is set through this property, which reads and
        /// writes the preview's Template.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RenderedText
        {
            get => ctrlPreview.Template;
            set => ctrlPreview.Template = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPreviewControlModes Mode
        {
            get => ctrlPreview.Mode;
            set => ctrlPreview.Mode = value;
        }

        /// <summary>
        /// The designer default allows ModePlain and ModeHtml and starts in ModePlain.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPreviewControlModes AllowedModes
        {
            get => ctrlPreview.AllowedModes;
            set => ctrlPreview.AllowedModes = value;
        }

        private void InitializeButtons()
        {
            // getButton returns the Close button added in InitializeFooterButtons, and clicking it
            // closes the dialog.
            ctrlFooter.getButton(cylatroFooterType.Close).Click += (a, b) => Close();
        }

        private void InitializeFooterButtons()
        {
            // Clearing first makes Close the footer's only button.
            ctrlFooter.Buttons.Clear();
            ctrlFooter.Buttons.Add(new cylatroFooterItem {Type = cylatroFooterType.Close});
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The header, footer and preview are created and docked in InitializeComponent.
        /// </summary>
        private privaNix.cylatroDialogHeader ctrlHeader;
        private privaNix.cylatroDialogFooter ctrlFooter;
        private melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControl ctrlPreview;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources held in components are released, and only when disposing is
            // true.
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPreviewFullscreenDialog));
            this.ctrlHeader = new privaNix.cylatroDialogHeader();
            this.ctrlFooter = new privaNix.cylatroDialogFooter();
            this.ctrlPreview = new melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControl();
            this.SuspendLayout();
            // 
            // ctrlHeader
            // 
            this.ctrlHeader.Description = "";
            this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeader.HelpText = "Dokumentation";
            this.ctrlHeader.HelpUrl = null;
            this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlHeader.Name = "ctrlHeader";
            this.ctrlHeader.Size = new System.Drawing.Size(800, 50);
            this.ctrlHeader.TabIndex = 0;
            this.ctrlHeader.Text = "Vorschau";
            // 
            // ctrlFooter
            // 
            this.ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlFooter.Location = new System.Drawing.Point(0, 408);
            this.ctrlFooter.Name = "ctrlFooter";
            this.ctrlFooter.Size = new System.Drawing.Size(800, 42);
            this.ctrlFooter.TabIndex = 1;
            this.ctrlFooter.Text = "cylatroDialogFooter1";
            // 
            // ctrlPreview
            // 
            this.ctrlPreview.AllowedModes = melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControlModes.ModePlain | melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControlModes.ModeHtml;
            this.ctrlPreview.AutoSize = true;
            this.ctrlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPreview.Location = new System.Drawing.Point(0, 50);
            this.ctrlPreview.Margin = new System.Windows.Forms.Padding(2);
            this.ctrlPreview.Mode = melveFen.Forms.Templates.TemplateEditor.Preview.MultiPreviewControlModes.ModePlain;
            this.ctrlPreview.Name = "ctrlPreview";
            this.ctrlPreview.RenderData = null;
            this.ctrlPreview.RenderDataBrowser = null;
            this.ctrlPreview.Size = new System.Drawing.Size(800, 358);
            this.ctrlPreview.TabIndex = 2;
            this.ctrlPreview.Template = null;
            // 
            // MultiPreviewFullscreenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.ctrlPreview);
            this.Controls.Add(this.ctrlFooter);
            this.Controls.Add(this.ctrlHeader);
            this.Name = "MultiPreviewFullscreenDialog";
            this.Text = "Vorschau";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
