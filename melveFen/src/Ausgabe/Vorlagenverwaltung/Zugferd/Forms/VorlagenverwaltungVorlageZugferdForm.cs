/*
 * Dialog that wraps the Zugferd control with a header and a footer. The constructor rebuilds the
 * footer with only Save and Cancel buttons, mapped to DialogResult OK and Cancel, so either button
 * closes the form with that result. DataSource and RenderData pass through to the embedded
 * control, and the data source is also stored on the form itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using prireTec.Templates.Renderer;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms
{
    internal partial class VorlagenverwaltungVorlageZugferdForm : BaseForm, IForm<VorlagenverwaltungVorlageZugferdForm, VorlagenverwaltungVorlageZugferd>
    {
        public VorlagenverwaltungVorlageZugferdForm()
        {
            InitializeComponent();
            // Must run before the getButton calls. It clears the footer buttons and adds new ones,
            // so results set on earlier buttons would be lost.
            this.InitializeFooterButtons();
            cylatroDialogFooter.getButton(cylatroFooterType.Save).DialogResult = DialogResult.OK;
            cylatroDialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VorlagenverwaltungVorlageZugferd DataSource
        {
            get => (this as IUserControl<VorlagenverwaltungVorlageZugferdForm, VorlagenverwaltungVorlageZugferd>).GetDataSource();
            set
            {
                (this as IUserControl<VorlagenverwaltungVorlageZugferdForm, VorlagenverwaltungVorlageZugferd>).SetDataSource(value);
                // The getter reads the form's own stored value, not the control's, so both are
                // assigned here to keep them equal.
                formularExportVorlageControl1.DataSource = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IRenderData RenderData
        {
            get => formularExportVorlageControl1.RenderData;
            set => formularExportVorlageControl1.RenderData = value;
        }

        private void InitializeFooterButtons()
        {
            cylatroDialogFooter.Buttons.Clear();
            cylatroDialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            cylatroDialogFooter.Buttons.Add(new cylatroFooterItem {  Type = cylatroFooterType.Cancel });
        }
    }
}
