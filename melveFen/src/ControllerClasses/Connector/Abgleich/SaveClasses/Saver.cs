/*
 * Routes batches of connector models to one saver per model kind and reports progress while they
 * are saved. Save looks at the exact runtime type of the first item. On first use it creates the
 * matching saver, wires that saver's saved, warning and debug events to this object, hands it the
 * shop, and then passes it only the items of that type. The savers live as long as this object, so
 * later batches of the same kind reuse them. Each entity a wired saver reports as saved raises
 * Saved by one, and PropertyChanged tells listeners. SaveStücklisten separately copies
 * bill-of-material rows from a temp table into stored positions and then clears the copied rows.
 */
using CYLATRO.Database;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using static prireTec.DB;
using Image = prireTec.classes.ConnectorClasses.AdditionalClasses.Image;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    /// <summary>
    /// Class Saver.
    /// Implements the <see cref="INotifyPropertyChanged" />
    /// </summary>
    /// <seealso cref="INotifyPropertyChanged" />
    public class Saver : INotifyPropertyChanged
    {
        /// <summary>
        /// The _category saver
        /// </summary>
        private CategorySaver _categorySaver;
        /// <summary>
        /// The _cross selling saver
        /// </summary>
        private CrossSellingSaver _crossSellingSaver;
        /// <summary>
        /// The _customer order saver
        /// </summary>
        private CustomerOrderSaver _customerOrderSaver;
        /// <summary>
        /// The _customer saver
        /// </summary>
        private CustomerSaver _customerSaver;
        /// <summary>
        /// The _image saver
        /// </summary>
        private ImageSaver _imageSaver;
        /// <summary>
        /// The _manufacturer saver
        /// </summary>
        private ManufacturerSaver _manufacturerSaver;
        /// <summary>
        /// The _payment saver
        /// </summary>
        private PaymentSaver _paymentSaver;
        /// <summary>
        /// The _product saver
        /// </summary>
        private ProductSaver _productSaver;
        /// <summary>
        /// The _saved
        /// </summary>
        private int _saved;
        /// <summary>
        /// The _specific saver
        /// </summary>
        private SpecificSaver _specificSaver;

        /// <summary>
        /// The database connection for this save operation
        /// </summary>
        private readonly DatabaseConnection _connection;

        /// <summary>
        /// Initializes a new instance of the <see cref="Saver"/> class.
        /// </summary>
        public Saver()
        {
            // One connection is opened per Saver; in the shown code only the customer order saver
            // uses it, through a batch taken from it when that saver is created.
            _connection = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true);
        }

        /// <summary>
        /// Gets or sets the saved.
        /// </summary>
        /// <value>The saved.</value>
        public int Saved
        {
            get => _saved;
            set
            {
                // Setting the same value raises nothing, so listeners only hear real changes; the
                // saver handlers only ever add one, so each saved entity yields one notification.
                if (value == _saved)
                    return;
                _saved = value;
                // The name is passed explicitly, so the caller-name default of OnPropertyChanged
                // is not relied on here.
                OnPropertyChanged(nameof(Saved));
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Speichert the list of items.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="shop">The shop.</param>
        /// <param name="exceptions">The exceptions.</param>
        /// <returns>AckData.</returns>
        public AckData Save(IEnumerable<BaseConnectorModel> items, drameTor shop, out List<Exception> exceptions)
        {
            // Stays null unless a branch below assigns it, and the final line turns null into an
            // empty AckData, so callers never receive null.
            AckData retData = null;
            // The Manufacturer, Specific and Customer savers take no exception list, so for those
            // kinds this empty list is what the caller gets; the other branches replace it with
            // the list their saver fills.
            exceptions = new List<Exception>();
            // Materialised once so the incoming sequence is enumerated a single time, even though
            // it is tested, read and filtered below.
            var list = items.ToList();
            // An empty batch returns at once, before any saver is created or wired.
            if (!list.Any()) return retData ?? new();
            // A non-empty list can still start with a null element; then nothing is saved, even if
            // later elements are valid.
            var item = list.FirstOrDefault();
            if (item == null) return retData ?? new();
            // The kind is picked by exact type match on the first element only, so a subclass of a
            // listed model matches no branch. In a mixed list the OfType filter passes on only the
            // elements of the chosen kind: for Product, Image, Product the two products are saved
            // and the image is dropped from this call.
            if (item.GetType() == typeof(Manufacturer))
            {
                // The saver and its event wiring are created only once. The shop passed on later
                // calls is not handed to an existing saver, so it keeps the shop of its first
                // batch.
                if (_manufacturerSaver == null)
                {
                    _manufacturerSaver = new ManufacturerSaver();
                    // Each entity-saved event adds one to Saved through its setter, which raises
                    // PropertyChanged.
                    _manufacturerSaver.OnEntitySaved += (sender, args) => Saved++;
                    // Warnings and debug messages are forwarded with a null sender, so subscribers
                    // cannot tell which saver raised them.
                    _manufacturerSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _manufacturerSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _manufacturerSaver.SetShop(shop);
                }
                retData = _manufacturerSaver.Save(list.OfType<Manufacturer>().ToList());
            }
            else if (item.GetType() == typeof(Specific))
            {
                if (_specificSaver == null)
                {
                    _specificSaver = new SpecificSaver();
                    _specificSaver.OnEntitySaved += (sender, args) => Saved++;
                    _specificSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _specificSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _specificSaver.SetShop(shop);
                }
                retData = _specificSaver.Save(list.OfType<Specific>().ToList());
            }
            else if (item.GetType() == typeof(Category))
            {
                if (_categorySaver == null)
                {
                    _categorySaver = new CategorySaver();
                    _categorySaver.OnEntitySaved += (sender, args) => Saved++;
                    _categorySaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _categorySaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _categorySaver.SetShop(shop);
                }
                retData = _categorySaver.Save(list.OfType<Category>().ToList(), out exceptions);
            }
            else if (item.GetType() == typeof(Product))
            {
                if (_productSaver == null)
                {
                    _productSaver = new ProductSaver();
                    _productSaver.OnEntitySaved += (sender, args) => Saved++;
                    _productSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _productSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _productSaver.SetShop(shop);
                    // The product saver gets a manufacturer saver of its own, set up like the
                    // others but not counted, so manufacturers saved with a product do not count
                    // as products; manufacturer batches set up theirs above.
                    var manufacturerSaver = new ManufacturerSaver();
                    manufacturerSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    manufacturerSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    manufacturerSaver.SetShop(shop);
                    // Handed over only when the product saver is first built, so every product
                    // batch of this Saver shares this one manufacturer saver.
                    _productSaver.SetManufacturerSaver(manufacturerSaver);
                }
                retData = _productSaver.Save(list.OfType<Product>().ToList(), out exceptions);
            }
            else if (item.GetType() == typeof(Customer))
            {
                if (_customerSaver == null)
                {
                    _customerSaver = new CustomerSaver();
                    _customerSaver.OnEntitySaved += (sender, args) => Saved++;
                    _customerSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _customerSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _customerSaver.SetShop(shop);
                }
                retData = _customerSaver.Save(list.OfType<Customer>().ToList());
            }
            else if (item.GetType() == typeof(CustomerOrder))
            {
                if (_customerOrderSaver == null)
                {
                    // The batch is taken from the shared connection once, when the first customer
                    // order batch arrives, and every later customer order batch of this Saver
                    // reuses it.
                    _customerOrderSaver = new CustomerOrderSaver(_connection.BeginBatch());
                    _customerOrderSaver.OnEntitySaved += (sender, args) => Saved++;
                    _customerOrderSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _customerOrderSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _customerOrderSaver.SetShop(shop);
                }
                retData = _customerOrderSaver.Save(list.OfType<CustomerOrder>().ToList(), out exceptions);
            }
            else if (item.GetType() == typeof(Image))
            {
                if (_imageSaver == null)
                {
                    _imageSaver = new ImageSaver();
                    _imageSaver.OnEntitySaved += (sender, args) => Saved++;
                    _imageSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _imageSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _imageSaver.SetShop(shop);
                }
                retData = _imageSaver.Save(list.OfType<Image>().ToList(), out exceptions);
            }
            else if (item.GetType() == typeof(Payment))
            {
                if (_paymentSaver == null)
                {
                    _paymentSaver = new PaymentSaver();
                    _paymentSaver.OnEntitySaved += (sender, args) => Saved++;
                    _paymentSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _paymentSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _paymentSaver.SetShop(shop);
                }
                retData = _paymentSaver.Save(list.OfType<Payment>().ToList(), out exceptions);
            }
            else if (item.GetType() == typeof(CrossSelling))
            {
                if (_crossSellingSaver == null)
                {
                    _crossSellingSaver = new CrossSellingSaver();
                    _crossSellingSaver.OnEntitySaved += (sender, args) => Saved++;
                    _crossSellingSaver.OnWarningEvent += (sender, args) => WarningEvent?.Invoke(null, args);
                    _crossSellingSaver.OnDebugEvent += (sender, args) => DebugEvent?.Invoke(null, args);
                    _crossSellingSaver.SetShop(shop);
                }
                retData = _crossSellingSaver.Save(list.OfType<CrossSelling>().ToList(), out exceptions);
            }

            // When no branch matched, or the chosen saver returned null, the caller receives a new
            // empty AckData.
            return retData ?? new AckData();
        }

        /// <summary>
        /// Speichert the stücklisten.
        /// </summary>
        public void SaveStücklisten()
        {
            // Remove invalid/deleted stueckliste entries or components
            executeCommandSQL(@"
DELETE FROM dbo.tConnectorStuecklisteTemp
WHERE tConnectorStuecklisteTemp.kStueckliste = 0;

DELETE FROM dbo.tConnectorStuecklisteTemp
WHERE dbo.tConnectorStuecklisteTemp.kArtikelKind > 0
    AND (dbo.tConnectorStuecklisteTemp.fAnzahl IS NULL OR dbo.tConnectorStuecklisteTemp.fAnzahl = 0);");

            // After the deletes above, every remaining temp row has a non-zero kStueckliste, and
            // each row with a positive kArtikelKind has a non-zero quantity. Rows whose
            // kArtikelKind is zero or negative are loaded here too. Because the final cleanup does
            // not remove them, they are read again on every later call.
            var stuecklisteParts = cylatroConnectorstuecklistetempList.FindAll();

            foreach (var stuecklistePart in stuecklisteParts)
            {
                // Each temp row becomes a new position with the same list key, with the child
                // article as kArtikel and with the same quantity.
                var neuePosition = new cylatroStueckliste
                {
                    kStueckliste = stuecklistePart.kStueckliste,
                    kArtikel = stuecklistePart.kArtikelKind,
                    fAnzahl = stuecklistePart.fAnzahl,
                };
                // A row whose save throws is skipped and the loop goes on with the next row. If
                // its kArtikelKind is positive, the cleanup below still deletes its temp row, so
                // it is not retried on the next call.
                try
                {
                    neuePosition.Save();
                }
                catch
                {
                    // ignored
                }
            }

            // Cleanup
            executeCommandSQL(@"
DELETE FROM dbo.tConnectorStuecklisteTemp
WHERE dbo.tConnectorStuecklisteTemp.kArtikelKind > 0;");
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call raises nothing when no handler is subscribed, and it
            // passes this instance as the sender.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when [warning event].
        /// </summary>
        public event EventHandler<string> WarningEvent;

        /// <summary>
        /// Occurs when [debug event].
        /// </summary>
        public event EventHandler<string> DebugEvent;
    }
}
