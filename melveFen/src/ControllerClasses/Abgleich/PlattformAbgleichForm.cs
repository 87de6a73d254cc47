/*
 * Shows a dialog with one button per sync target and a checkbox for closing it after the sync.
 * Each button is bound to a SimpleAction and exposed as an ISimpleAction, so the code that opens
 * the form reacts to the clicks; the form runs no sync itself. The checkbox state is bound to a
 * PlattformAbgleichDataSource through an ObjectBinder, which DataSource reads and replaces.
 */
using melveFen.Properties;
using CYLATRO.Wawi.Contracts;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;

namespace melveFen.ControllerClasses.Abgleich
{
    public partial class PlattformAbgleichForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Created with the form and never replaced, so subscribers to the exposed actions stay
        /// attached for the form's lifetime.
        /// </summary>
        private readonly SimpleAction _scxAbgleichAction = new SimpleAction();
        private readonly SimpleAction _shopAbgleichAction = new SimpleAction();
        private readonly SimpleAction _amazonAbgleichAction = new SimpleAction();
        private readonly SimpleAction _eBayAbgleichAction = new SimpleAction();
        private readonly SimpleAction _connectorAbgleichAction = new SimpleAction();

        /// <summary>
        /// The footer must hold its Close item before InitializeButtons and InitializeLocalizations
        /// run, because both look that button up with getButton.
        /// </summary>
        public PlattformAbgleichForm()
        {
            InitializeComponent();
            InitializeFooterButtons();
            InitializeFooterButtons();

            InitializeButtons();
            InitializeLocalizations();

            // The binder links the checkbox, through the form property SchließenNachAbgleich, to
            // the data source property of the same name, and reports errors through
            // errorProvider1.
            _objectBinder = new ObjectBinder<PlattformAbgleichForm, PlattformAbgleichDataSource>(this, errorProvider1);
            _objectBinder.Bind(ds => ds.SchließenNachAbgleich, control => control.SchließenNachAbgleich, cbSchließenNachAbgleich);

        }

        private void InitializeButtons()
        {
            // Giving the Close button DialogResult.OK makes a modally shown form close with an OK
            // result when it is clicked.
            cylatroDialogFooter.getButton(privaNix.cylatroFooterType.Close).DialogResult = DialogResult.OK;

            _scxAbgleichAction.Bind(btnScxAbgleich);
            _amazonAbgleichAction.Bind(btnAmazonAbgleich);
            _shopAbgleichAction.Bind(btnShopAbgleich);
            _eBayAbgleichAction.Bind(btnEbayAbgleich);
            _connectorAbgleichAction.Bind(btnConnectorAbgleich);
        }

        public ISimpleAction ScxAbgleichAction => _scxAbgleichAction;

        public ISimpleAction ShopAbgleichAction => _shopAbgleichAction;

        public ISimpleAction AmazonAbgleichAction => _amazonAbgleichAction;

        public ISimpleAction EbayAbgleichAction => _eBayAbgleichAction;

        public ISimpleAction ConnectorAbgleichAction => _connectorAbgleichAction;

        /// <summary>
        /// Hidden keeps the designer from writing this runtime value into the designer file.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SchließenNachAbgleich
        {
            get => cbSchließenNachAbgleich.Checked;
            set => cbSchließenNachAbgleich.Checked = value;
        }

        private readonly ObjectBinder<PlattformAbgleichForm, PlattformAbgleichDataSource> _objectBinder;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PlattformAbgleichDataSource DataSource
        {
            get => _objectBinder.DataSource;
            set => _objectBinder.DataSource = value;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts, such as "-Description-", with resource
        /// strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            cylatroDialogHeader.HelpUrl = PlattformAbgleichResources.PlattformAbgleichForm_Header_HelpUrl;
            cylatroDialogFooter.getButton(privaNix.cylatroFooterType.Close).Text = PlattformAbgleichResources.PlattformAbgleichFooterControl_Button_Schließen;
            cylatroDialogHeader.HelpText = PlattformAbgleichResources.PlattformAbgleichForm_Header_HelpText;
            Text = PlattformAbgleichResources.PlattformAbgleichForm_Text_Titel;
            cylatroDialogHeader.Text = PlattformAbgleichResources.PlattformAbgleichForm_Header_Text;
            cylatroDialogHeader.Description = PlattformAbgleichResources.PlattformAbgleichForm_Header_Description;
            cbSchließenNachAbgleich.Text = PlattformAbgleichResources.PlattformAbgleichForm_Checkbox_Schließen_Nach_Abgleich;
        }

        /// <summary>
        /// Clearing first means the footer ends up with exactly one Close item however often this
        /// runs.
        /// </summary>
        private void InitializeFooterButtons()
        {
            cylatroDialogFooter.Buttons.Clear();
            cylatroDialogFooter.Buttons.Add(new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.Close });
        }
    }
}
