/*
 * Shows one EbayVorlageVorschauControl in a window, with an EbayDesignvorlagenHelper built from
 * that control and the given item. The constructor builds the controls, then the helper, then
 * restores the stored layout under GetIdentifier's key. Closing saves the layout under the same
 * key. Callers use Helper and the spinner and clear methods, which pass straight to the control.
 */
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.Serialization.Layout;
using melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Controls;
using privaNix.Dialog;
using prireTec.classes.solsaTec;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Ebay.EbayItemForm
{
    internal class DesignTemplatePreviewForm : BaseForm
    {
        private IContainer components;
        private EbayVorlageVorschauControl ebayVorlageVorschauControl;
        public DesignTemplatePreviewForm(cylatroEbay_item ebayItem)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the control passed to the helper;
            // before that call the control is still null.
            Helper = new(this.ebayVorlageVorschauControl, ebayItem);
            LayoutSerializationEngine.Instance.Deserialize(GetIdentifier(), this);
        }
        public void ShowLoadingSpinner()
        {
            ebayVorlageVorschauControl.ShowLoadingSpinner();
        }

        public void ClearPreview()
        {
            ebayVorlageVorschauControl.Clear();
        }
        private string GetIdentifier()
        {
            // No separator is added, giving
            // "melveFen.Forms.Ebay.EbayItemFormDesignTemplatePreviewForm". It depends on Name,
            // which InitializeComponent sets.
            return GetType().Namespace + Name;
        }
        private void DesignTemplatePreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before the close-reason check, so the layout is saved even when the close is
            // cancelled below.
            LayoutSerializationEngine.Instance.Serialize(GetIdentifier(), this);

            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                // A user close only hides the form, keeping this instance and its Helper for the
                // next show; other close reasons let it close.
                e.Cancel = true;
                Hide();
            }
        }

        #region Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayDesignvorlagenHelper Helper { get; }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ebayVorlageVorschauControl = new EbayVorlageVorschauControl();
            this.SuspendLayout();
            // 
            // ebayVorlageVorschauControl
            // 
            this.ebayVorlageVorschauControl.AutoSize = true;
            this.ebayVorlageVorschauControl.Dock = DockStyle.Fill;
            this.ebayVorlageVorschauControl.Error = null;
            this.ebayVorlageVorschauControl.Location = new Point(0, 0);
            this.ebayVorlageVorschauControl.Name = "ebayVorlageVorschauControl";
            this.ebayVorlageVorschauControl.Size = new Size(1008, 729);
            this.ebayVorlageVorschauControl.TabIndex = 0;
            // 
            // DesignTemplatePreviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 729);
            this.Controls.Add(this.ebayVorlageVorschauControl);
            this.Name = "DesignTemplatePreviewForm";
            this.ShowInTaskbar = true;
            this.Text = "Vorschau Designvorlage";
            this.FormClosing += new FormClosingEventHandler(this.DesignTemplatePreviewForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
