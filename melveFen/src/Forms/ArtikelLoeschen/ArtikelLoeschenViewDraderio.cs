/*
 * A dialog that shows the products being deleted from the fulfillment network and reacts to the
 * deletion state held in its model. The constructor builds the designer controls, wraps the list
 * view in a typed list, adds a Close button that starts disabled, applies localized texts and
 * creates the binder. Assigning Datasource puts the model's ProductQueue into the list and
 * subscribes to the model's PropertyChanged. When the form is shown, it hands that model to the
 * fulfillment network service, and changes to CurrentStatus then enable the Close button or close
 * the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;
using talteNor.Binding;
using melveFen.Forms.Binder;
using privaNix;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;

namespace melveFen.Forms.ArtikelLoeschen
{
    public partial class ArtikelLoeschenViewDraderio : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        private readonly IFulfillmentNetwork _fulfillmentNetwork;
        private SimpleObjectBinder<CylatroFulfillmentDeleteProductModel> _binder;
        private CylatroFulfillmentDeleteProductModel _datasource;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="fulfillmentNetwork"></param>
        public ArtikelLoeschenViewDraderio(IFulfillmentNetwork fulfillmentNetwork)
        {
            _fulfillmentNetwork = fulfillmentNetwork;

            // This must run first because the footer, the list view and the header that the
            // following calls use are created here.
            InitializeComponent();
            DataListView = new CYLATRO.Common.Forms.ListView.TypedDataListView<CylatroFuflillmentDeleteProductItem>(lvFulfillmentProducts);
            InitializeFooter();
            InitializeLocalizations();
            // The Datasource setter uses _binder, which exists only from this call on.
            InitializeBindings();
        }

        /// <summary>
        /// Status
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// DataListView
        /// </summary>
        public CYLATRO.Common.Forms.ListView.TypedDataListView<CylatroFuflillmentDeleteProductItem> DataListView { get; set; }

        /// <summary>
        /// Datasource
        /// </summary>
        internal CylatroFulfillmentDeleteProductModel Datasource
        {
            get => _datasource;
            set
            {
                // The comparison is by reference, so assigning the same model again does nothing
                // and the handler is not subscribed a second time.
                if (_datasource != value)
                {
                    _datasource = value;
                    DataListView.DataSource = value.ProductQueue;

                    // This subscription is what lets deletion progress in the model enable the
                    // Close button or close the dialog.
                    value.PropertyChanged += ValueOnPropertyChanged;

                    _binder.DataSource = value;
                    // Passes the model's Status, the form's Status and lblStatus to the binder, so
                    // the status text can appear in the label.
                    _binder.Bind(() => Datasource.Status, () => Status, lblStatus);
                }
            }
        }

        /// <summary>
        /// InitLocals
        /// </summary>
        public void InitializeLocalizations()
        {
            DialogHeader.HeaderDescription = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_DialogHeader_Beschreibung;
            DialogHeader.HeaderTitle = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_Header_Titel;
            DialogHeader.HotlinkTitle = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_Header_Dokumentation_Name;
            DialogHeader.HotlinkUrl = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_Dokumentation_Link;
            lvFulfillmentProducts.EmptyListMessage = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_ProduktlisteLeer_Nachricht;

            Text = Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_Window_Titel;
        }

        /// <summary>
        /// Dialog Footer initialisieren
        /// </summary>
        private void InitializeFooter()
        {
            DialogFooter.Buttons.Add(new cylatroFooterItem() { Type = cylatroFooterType.Close });
            var footerButton = DialogFooter.getButton(cylatroFooterType.Close);
            // The button stays disabled until the model reports Fehler, and the form has no
            // control box, so the user cannot close the dialog while deletion runs.
            footerButton.Enabled = false;
            footerButton.Click += ButtonOnClick;
        }

        /// <summary>
        /// Binder initialisieren
        /// </summary>
        private void InitializeBindings()
        {
            _binder = new SimpleObjectBinder<CylatroFulfillmentDeleteProductModel>(this, errorProvider1);
        }

        /// <summary>
        /// Dialog schließen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void ButtonOnClick(object sender, EventArgs eventArgs)
        {
            Close();
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyChangedEventArgs"></param>
        private void ValueOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only CurrentStatus matters here; changes to Status or ProductKeys are ignored by
            // this handler.
            if (propertyChangedEventArgs.PropertyName.Equals("CurrentStatus"))
            {
                var crtlButton = DialogFooter.getButton(cylatroFooterType.Close);

                // Idle leaves the button unchanged, Loeschvorgang disables it, Abgeschlossen
                // closes the dialog, and Fehler enables it so the user can read the messages and
                // then close; any other value throws.
                switch (_datasource.CurrentStatus)
                {
                    case CylatroFulfillmentDeleteStatus.Idle:
                        break;

                    case CylatroFulfillmentDeleteStatus.Loeschvorgang:
                        crtlButton.Enabled = false;
                        break;

                    case CylatroFulfillmentDeleteStatus.Abgeschlossen:
                        Close();
                        break;

                    case CylatroFulfillmentDeleteStatus.Fehler:
                        crtlButton.Enabled = true;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ArtikelLoeschenViewDraderio_Shown(object sender, EventArgs e)
        {
            // Datasource must already be assigned when the form is shown, because it is passed
            // here as the model that the service updates.
            await _fulfillmentNetwork.DeleteFulfillentProducts(Datasource);
        }
    }
}
