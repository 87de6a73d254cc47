/*
 * User control that edits a Zugferd copy. Header, body and footer each get a template editor on
 * their own tab, with a text box for the file name and a drop-down for the action.
 * InitializeBinding ties each control to the matching data-source property. RenderData is pushed
 * into all three editors so they share one render context. The browse button opens a file dialog
 * seeded with the current file name and render data.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Templates.TemplateEditor;
using prireTec.Templates.Renderer;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Ausgabe.Vorlagen;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    internal partial class VorlagenverwaltungVorlageZugferdControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlageZugferdControl, VorlagenverwaltungVorlageZugferd>
    {
        public VorlagenverwaltungVorlageZugferdControl()
        {
            InitializeComponent();
            // Opens on the body tab, although the designer leaves SelectedIndex at 0, which is the
            // header tab.
            tcMain.SelectTab(tpBody);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VorlagenverwaltungVorlageZugferd DataSource
        {
            get => (this as IUserControl<VorlagenverwaltungVorlageZugferdControl, VorlagenverwaltungVorlageZugferd>).GetDataSource();
            set => (this as IUserControl<VorlagenverwaltungVorlageZugferdControl, VorlagenverwaltungVorlageZugferd>).SetDataSource(value);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IRenderData RenderData
        {
            // Reads only the header editor. This matches the other two editors only while they are
            // set through this property.
            get => tplHeader.RenderData;
            set
            {
                tplHeader.RenderData = value;
                tplBody.RenderData = value;
                tplFusszeile.RenderData = value;
            }
        }

        protected override void InitializeBinding()
        {
            var binder = this.GetBinder();

            binder.Bind(datasource => datasource.Header, tplHeader);
            binder.Bind(datasource => datasource.Body, tplBody);
            binder.Bind(datasource => datasource.Footer, tplFusszeile);
            binder.Bind(datasource => datasource.Aktion, cmbAktionen);
            binder.Bind(datasource => datasource.Dateiname, tbDateiname);
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Reads DataSource.Dateiname, so a data source must be assigned before the button is
            // used. On OK the name goes through the property setter, which raises the change
            // notification and marks the copy dirty. On cancel the name is left unchanged.
            using var form = new TemplateFileDialog { FileName = DataSource.Dateiname, RenderData = RenderData };
            if (form.ShowDialog() == DialogResult.OK)
            {
                DataSource.Dateiname = form.FileName;
            }
        }
    }
}
