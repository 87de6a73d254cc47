/*
 * Connects a local article's detail panel to the fulfillment network. The constructor subscribes
 * to network status events, wires the model's action events to handlers, and starts a connection
 * check. That check's continuation decides, from the portal user's role and the article's flags,
 * which actions the panel offers. The upload, update and search handlers disable every action, set
 * progress text and call the network asynchronously, resuming on the captured synchronization
 * context. There a result handler writes status text, copies returned product data into the model
 * and re-enables the fitting actions. Product details are listed by reflecting over a details
 * DTO's properties, labelled and ordered by their Display attributes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.User;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service.Artikeldetails
{
    /// <summary>
    /// The model's five *Available flags are the only record of which step the panel is in; every
    /// handler below reads or sets them through DataSource.
    /// </summary>
    public class TorveToController :
        ITorveToController
    {
        private readonly IFulfillmentNetwork _fulfillmentNetwork;

        public TorveToController(
            ITorveToModel fulfillmentNetworkModel,
            IFulfillmentNetwork fulfillmentNetwork)
        {
            _fulfillmentNetwork = fulfillmentNetwork;
            // The subscription happens before the authentication check, so StatusChanged can be
            // raised while DataSource is still null; that handler returns early in that case.
            _fulfillmentNetwork.StatusChanged += StatusChanged;
            // When not authenticated, DataSource stays null and no model events are wired, so none
            // of the action handlers can ever run for this controller.
            if (_fulfillmentNetwork.IsAuthenticated())
            {
                DataSource = fulfillmentNetworkModel;
                InitBindings();

                // Parent articles get a fixed message and no connection check runs, so
                // ConnectionChecked never enables an action for them.
                if (fulfillmentNetworkModel.IstVaterArtikel)
                {
                    DataSource.FulfillmentNetworkIsOnline = false;
                    DataSource.FulfillmentNetworkStatus = "Vater-Artikel werden nicht unterstützt.";
                }
                else
                {
                    DataSource.FulfillmentNetworkIsOnline = false;
                    // FromCurrentSynchronizationContext captures the constructing thread's context
                    // so ConnectionChecked can update the model there; it throws
                    // InvalidOperationException if no synchronization context is current.
                    _fulfillmentNetwork.CheckNetworkConnection().ContinueWith(ConnectionChecked,
                        TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
        }

        public ITorveToModel DataSource { get; private set; }

        /// <summary>
        /// Turns network progress states into status text, e.g. SearchProduct shows the search
        /// message. In the default branch only values outside the enum clear the text; a defined
        /// value without its own case leaves the current text unchanged.
        /// </summary>
        private void StatusChanged(FulfillmentNetworkStatus fulfillmentNetworkStatus)
        {
            if (DataSource == null)
            {
                return;
            }
            switch (fulfillmentNetworkStatus)
            {
                case FulfillmentNetworkStatus.None:
                    DataSource.FulfillmentNetworkStatus = string.Empty;
                    break;
                case FulfillmentNetworkStatus.CheckNetworkConnection:
                    DataSource.FulfillmentNetworkStatus = "Verbinde...";
                    break;
                case FulfillmentNetworkStatus.SearchProduct:
                    DataSource.FulfillmentNetworkStatus = "Suche Artikel im CYLATRO-Fulfillment Network...";
                    break;
                case FulfillmentNetworkStatus.AddProduct:
                    DataSource.FulfillmentNetworkStatus = "Erstelle Artikel...";
                    break;
                case FulfillmentNetworkStatus.DownloadItems:
                    DataSource.FulfillmentNetworkStatus = "Suche Stücklisten-Komponenten...";
                    break;
                case FulfillmentNetworkStatus.DownloadSubItems:
                    DataSource.FulfillmentNetworkStatus =
                        "Erstelle Stücklisten-Komponenten. Dieser Vorgang kann je nach Anzahl der Komponenten einige Minuten dauern.";
                    break;
                case FulfillmentNetworkStatus.GetStock:
                    DataSource.FulfillmentNetworkStatus = "Übertrage Artikeldaten...";
                    break;
                default:
                    if (!Enum.IsDefined(typeof(FulfillmentNetworkStatus), fulfillmentNetworkStatus))
                    {
                        DataSource.FulfillmentNetworkStatus = string.Empty;
                    }
                    break;
            }
        }


        /// <summary>
        /// Routes each UI command raised by the model to its handler in this controller; it is
        /// called only after DataSource has been assigned.
        /// </summary>
        private void InitBindings()
        {
            DataSource.ProductDownloadAction += ProductDownloadAction;
            DataSource.ProductLinkAction += ProductLinkAction;
            DataSource.ProductSearchAction += ProductSearchAction;
            DataSource.ProductUpdateAction += ProductUpdateAction;
            DataSource.ProductUploadAction += ProductUploadAction;
        }

        /// <summary>
        /// Runs on the captured context after the ping. The checks are ordered so the first failing
        /// one names the problem: no response, then transport exception, then missing user, then
        /// inactive user.
        /// </summary>
        private async void ConnectionChecked(Task<PingResponse> task)
        {
            var pingResponse = task.Result;
            // Clearing all actions first means every early return below leaves the panel with
            // nothing enabled.
            DisableAllAvailables();
            if (pingResponse == null)
            {
                DataSource.FulfillmentNetworkStatus = "Keine Verbindung";
                return;
            }
            PortalUser portalUser = pingResponse.PortalUser;
            if (pingResponse.Exception != null)
            {
                DataSource.FulfillmentNetworkStatus = "Verbindung fehlgeschlagen";
                return;
            }
            if (portalUser == null)
            {
                DataSource.FulfillmentNetworkStatus = "Benutzer nicht gefunden";
                return;
            }
            if (!portalUser.Active)
            {
                DataSource.FulfillmentNetworkStatus = "Benutzer nicht aktiv";
                return;
            }
            DataSource.FulfillmentNetworkIsOnline = true;
            // The first matching branch wins. A user who is both merchant and fulfiller, with an
            // article of their own, takes the merchant branch. The last branch requires
            // !IsMerchant, so such a user whose article matches no earlier branch gets no action
            // and the status text is left as it was.
            if (portalUser.IsMerchant && DataSource.IstEigenerCylatroFulfillmentArtikel)
            {
                // Awaited before enabling link and update, so those actions appear only after
                // details and stock are loaded; if the lookup throws, they stay disabled.
                await FindProductMerchant();
                DataSource.ProductLinkAvailable = true;
                DataSource.ProductUpdateAvailable = true;
            }
            else if (portalUser.IsMerchant && !DataSource.EinzigerLieferantIstFulfillment)
            {
                DataSource.FulfillmentNetworkStatus = "Noch nicht in Ihrem CYLATRO-Fulfillment Portal verfügbar";
                DataSource.ProductUploadAvailable = true;
            }
            else if (portalUser.IsFulfiller && DataSource.IstFremderCylatroFulfillmentArtikel)
            {
                await FindProductFulfiller();
                DataSource.ProductDownloadAvailable = true;
            }
            else if (portalUser.IsFulfiller && DataSource.EinzigerLieferantIstFulfillment)
            {
                DataSource.FulfillmentNetworkStatus = "Noch nicht mit CYLATRO-Fulfillment Artikel verknüpft";
                DataSource.ProductSearchAvailable = true;
            }
            else if (portalUser.IsFulfiller && !DataSource.EinzigerLieferantIstFulfillment &&
                    !portalUser.IsMerchant)
            {
                DataSource.FulfillmentNetworkStatus = "Kein CYLATRO-Fulfillment Artikel verknüpft";
                DataSource.ProductSearchAvailable = true;
            }
        }

        /// <summary>
        /// Upload and update send the same key, kArtikel with an empty FPID. They differ only in
        /// status text, and both finish in ProductSent.
        /// </summary>
        private void ProductUploadAction()
        {
            DisableAllAvailables();
            DataSource.FulfillmentNetworkStatus = "Sende Artikel...";
            DataSource.FulfillmentNetworkIsOnline = false;
            _fulfillmentNetwork.SendProduct(new FulfillmentProductKey(DataSource.kArtikel, string.Empty))
                .ContinueWith(ProductSent, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ProductUpdateAction()
        {
            DisableAllAvailables();
            DataSource.FulfillmentNetworkStatus = "Artikel wird aktualisiert...";
            DataSource.FulfillmentNetworkIsOnline = false;
            _fulfillmentNetwork.SendProduct(new FulfillmentProductKey(DataSource.kArtikel, string.Empty))
                .ContinueWith(ProductSent, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ProductSearchAction()
        {
            DisableAllAvailables();

            DataSource.FulfillmentNetworkStatus = "Artikel wird gesucht...";
            DataSource.FulfillmentNetworkIsOnline = false;
            // All identifiers are read from the model first, then passed positionally as
            // supplierId, sku, ean, han, asin, isbn, unNummer. That order differs from the read
            // order, so keep it matched to SearchProduct's parameters.
            string supplierId = DataSource.FulfillmentSupplierId;
            string unNummer = DataSource.UnNummer;
            string isbn = DataSource.ISBN;
            string supplierSku = DataSource.SupplierSku;
            string ean = DataSource.Ean;
            string han = DataSource.Han;
            string asin = DataSource.Asin;
            _fulfillmentNetwork.SearchProduct(supplierId, supplierSku, ean, han, asin, isbn, unNummer)
                .ContinueWith(ProductSearched, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Online is set first so every outcome below leaves the panel online. Search is re-enabled
        /// on each failure path so the user can retry.
        /// </summary>
        private void ProductSearched(Task<GetFulfillmentProductListResponse> obj)
        {
            DataSource.FulfillmentNetworkIsOnline = true;
            if (obj.IsFaulted)
            {
                if (obj.Exception != null)
                {
                    if (obj.Exception.InnerExceptions.Any())
                    {
                        // Each inner exception's message gets its own line; two inner exceptions
                        // "A" and "B" become "A", newline, "B".
                        var errors =
                            obj.Exception.InnerExceptions.Select(p => p.Message).ToList();
                        DataSource.FulfillmentNetworkStatus =
                            string.Join(Environment.NewLine, errors);
                    }
                    else
                    {
                        DataSource.FulfillmentNetworkStatus = obj.Exception.Message;
                    }
                }
                else
                {
                    DataSource.FulfillmentNetworkStatus = "Es ist ein Fehler aufgetreten!";
                }
                DataSource.ProductSearchAvailable = true;
                return;
            }
            GetFulfillmentProductListResponse result = obj.Result;
            // A null result changes neither the status nor any action flag.
            if (result != null)
            {
                if (result.Exception != null)
                {
                    DataSource.FulfillmentNetworkStatus =
                        "Es ist ein Fehler aufgetreten! " + Environment.NewLine + result.Exception.Message;
                    DataSource.ProductSearchAvailable = true;
                }
                else if (!result.FulfillmentProducts.Any())
                {
                    DataSource.FulfillmentNetworkStatus = "Artikel konnte nicht gefunden werden. ";
                    // A server-supplied ShowError replaces the default text rather than being
                    // appended to it.
                    if (!string.IsNullOrEmpty(result.ShowError))
                    {
                        DataSource.FulfillmentNetworkStatus = result.ShowError;
                    }
                    DataSource.ProductSearchAvailable = true;
                }
                else if (result.FulfillmentProducts.Count > 1)
                {
                    DataSource.FulfillmentNetworkStatus = "Artikel konnte nicht eindeutig gefunden werden. ";
                    if (!string.IsNullOrEmpty(result.ShowError))
                    {
                        DataSource.FulfillmentNetworkStatus = result.ShowError;
                    }
                    DataSource.ProductSearchAvailable = true;
                }
                else
                {
                    var productDto = result.FulfillmentProducts.First();
                    string jfpid = productDto.FulfillmentProductKey.cJfpid;
                    // Refuses to import a product whose CYLATRO-FPID already exists locally, so
                    // one FPID never belongs to two articles.
                    bool existJallaZa = _fulfillmentNetwork.ExistJallaZa(jfpid);
                    if (existJallaZa)
                    {
                        DataSource.FulfillmentNetworkStatus = string.Format("Ein Artikel mit der CYLATRO-FPID {0} ist bereits vorhanden.", jfpid);
                        DataSource.ProductSearchAvailable = true;
                    }
                    else
                    {
                        // The FPID is stored before the details refresh. Search is not re-enabled
                        // here, so after a successful import no action is offered until the panel
                        // is rebuilt.
                        DataSource.Jfpid = jfpid;
                        var productDetailsDto = new ProductDetailsDto(productDto);
                        UpdateDatasource(productDetailsDto);
                        UpdateProductDetails(productDetailsDto);
                    }
                }
            }
        }

        /// <summary>
        /// Copies identifiers, dimensions, weights and batch/best-before/divisible/serial flags
        /// from the DTO into the model's article fields. Bill-of-materials components are added
        /// only when the DTO marks the product as a part-item master, one AddStuecklistenKomponente
        /// call per key/value pair from GetPartItems.
        /// </summary>
        private void UpdateDatasource(ProductDetailsDto productDetailsDto)
        {

            DataSource.Asin = productDetailsDto.Asin;
            DataSource.EPID = productDetailsDto.Epid;
            DataSource.Ean = productDetailsDto.Ean;
            DataSource.Gefahrennummer = productDetailsDto.HazardIdNumber;
            DataSource.Herkunftsland = productDetailsDto.OriginCountry;
            DataSource.Han = productDetailsDto.ManufacturerNumber;
            DataSource.ISBN = productDetailsDto.Isbn;
            DataSource.SupplierSku = productDetailsDto.Sku;
            DataSource.TARIC = productDetailsDto.Taric;
            DataSource.UnNummer = productDetailsDto.UnNumber;
            DataSource.Upc = productDetailsDto.Upc;
            DataSource.Name = productDetailsDto.ProductName;
            DataSource.Hoehe = productDetailsDto.Height;
            DataSource.IstCharge = productDetailsDto.IsBatch;
            DataSource.IstMhd = productDetailsDto.IsBestBefore;
            DataSource.IstTeilbar = productDetailsDto.IsDivisible;
            DataSource.IstSeriennumernartikel = productDetailsDto.IsSerialNumber;
            DataSource.Laenge = productDetailsDto.Length;
            DataSource.ArtikelGewicht = productDetailsDto.ProductWeight;
            DataSource.VersandGewicht = productDetailsDto.ShippingWeight;
            DataSource.Breite = productDetailsDto.Width;
            if (productDetailsDto.IsPartItemMaster)
            {
                foreach (var productPartItem in productDetailsDto.GetPartItems())
                {
                    DataSource.AddStuecklistenKomponente(productPartItem.Key, productPartItem.Value);
                }
            }
        }

        /// <summary>
        /// Hands the product page for the model's current Jfpid to the operating system's default
        /// handler; nothing checks that Jfpid is set.
        /// </summary>
        private void ProductLinkAction()
        {
            Process.Start("https://fulfillment.example/products/jfpid/" + DataSource.Jfpid);
        }

        /// <summary>
        /// Waits synchronously on FindProduct using the Jfpid already in the model. When the
        /// product is missing, only the status text changes and the article fields keep their
        /// values.
        /// </summary>
        private void ProductDownloadAction()
        {
            var result = _fulfillmentNetwork.FindProduct(DataSource.Jfpid).Result;
            var productDetailsDto = result.FulfillmentProduct;
            if (productDetailsDto == null)
            {
                DataSource.FulfillmentNetworkStatus = "Artikel konnte nicht gefunden werden. ";
                return;
            }
            UpdateDatasource(productDetailsDto);
            UpdateProductDetails(productDetailsDto);
        }

        #region ProductSent
        /// <summary>
        /// Failure paths here return without re-enabling anything, so the panel keeps the disabled
        /// state set by the upload or update handler.
        /// </summary>
        private async void ProductSent(Task<AddFulfillmentProductsResponse> obj)
        {
            DataSource.FulfillmentNetworkIsOnline = true;
            if (!obj.IsFaulted)
            {
                var addFulfillmentProductsResponse = obj.Result;
                if (addFulfillmentProductsResponse != null)
                {
                    if (!string.IsNullOrEmpty(addFulfillmentProductsResponse.ShowError))
                    { 
                        DataSource.FulfillmentNetworkStatus = addFulfillmentProductsResponse.ShowError;
                        return;
                    }
                    if (addFulfillmentProductsResponse.Exception != null)
                    {
                        DataSource.FulfillmentNetworkStatus = "Es ist ein Fehler aufgetreten! " + Environment.NewLine + addFulfillmentProductsResponse.Exception.Message;
                        return;
                    }

                    // Success needs a returned key for this article with a non-empty FPID. With
                    // keys (5, "") and (7, "X") and kArtikel 7, the FPID becomes "X"; with
                    // kArtikel 5 the send counts as failed.
                    if (!addFulfillmentProductsResponse.FulfillmentProductKeys.Any(p => p.kArtikel == DataSource.kArtikel && !string.IsNullOrEmpty(p.cJfpid)))
                    {
                        DataSource.FulfillmentNetworkStatus = "Artikel konnte nicht eingestellt werden. ";
                        if (string.IsNullOrEmpty(addFulfillmentProductsResponse.ShowError))
                            return;
                        DataSource.FulfillmentNetworkStatus += addFulfillmentProductsResponse.ShowError;
                    }
                    else
                    {
                        var fulfillmentProductKey = addFulfillmentProductsResponse.FulfillmentProductKeys.First(p => p.kArtikel == DataSource.kArtikel && !string.IsNullOrEmpty(p.cJfpid));
                        DataSource.Jfpid = fulfillmentProductKey.cJfpid;
                        DataSource.FulfillmentNetworkStatus = string.Format("Artikel wurde angelegt! CYLATRO-FPID: {0}", fulfillmentProductKey.cJfpid);
                        // As in the merchant branch of ConnectionChecked, details and stock load
                        // before link and update become available again.
                        await FindProductMerchant();
                        DataSource.ProductLinkAvailable = true;
                        DataSource.ProductUpdateAvailable = true;
                    }
                }
            }
            else
            {
                DataSource.FulfillmentNetworkStatus = "Es ist ein Fehler aufgetreten!";
            }

        }
        #endregion ProductSent

        /// <summary>
        /// Resets all five action flags; each caller then enables only the actions valid for the
        /// state it reaches.
        /// </summary>
        private void DisableAllAvailables()
        {
            DataSource.ProductLinkAvailable = false;
            DataSource.ProductSearchAvailable = false;
            DataSource.ProductUpdateAvailable = false;
            DataSource.ProductDownloadAvailable = false;
            DataSource.ProductUploadAvailable = false;
        }

        /// <summary>
        /// For merchants, this loads the product by the model's Jfpid, shows its details and, if
        /// found, adds one stock entry per warehouse. The quantity is stock minus reserved, e.g. 10
        /// in stock and 3 reserved gives 7.
        /// </summary>
        private async Task FindProductMerchant()
        {
            var result = await _fulfillmentNetwork.FindProduct(DataSource.Jfpid);
            var productDetailsDto = result.FulfillmentProduct;
            // A null DTO is passed on too, so a missing product still clears the displayed
            // fulfillment infos.
            UpdateProductDetails(productDetailsDto);
            if (productDetailsDto != null)
            {
                var fulfillmentStockResponse = await _fulfillmentNetwork.GetStock(productDetailsDto.Jfpid);
                foreach (CurrentStockLevel stock in fulfillmentStockResponse.Stock)
                {
                    DataSource.AddBestand(stock.WarehouseId, stock.StockLevel - stock.ReservedStockLevel);
                }
            }
        }
        /// <summary>
        /// The fulfiller variant shows details only and loads no stock.
        /// </summary>
        private async Task FindProductFulfiller()
        {
            var result = await _fulfillmentNetwork.FindProduct(DataSource.Jfpid);
            var productDetailsDto = result.FulfillmentProduct;
            UpdateProductDetails(productDetailsDto);
        }


        /// <summary>
        /// The info list is cleared first, so a null DTO leaves it empty. A true bool shows as "Ja"
        /// and a false one is dropped. A double whose magnitude is below 0.000001 is dropped; other
        /// doubles use invariant culture, e.g. 12.5 becomes "12.5" regardless of the user's locale.
        /// Other values use ToString, and empty strings are skipped.
        /// </summary>
        private void UpdateProductDetails(ProductDetailsDto productDetailsDto)
        {
            DataSource.ClearCylatroFulfillmentInfos();

            if (productDetailsDto == null)
            {
                return;
            }
            
            var properties = productDetailsDto.GetType().GetProperties();
            // OrderBy is a stable sort, so properties with the same order key keep the sequence
            // GetProperties returned.
            var propertiesOrder = properties.OrderBy(x => Comparison(x));
            
            foreach (var property in propertiesOrder)
            {
                var attr = property.GetCustomAttribute(typeof(DisplayAttribute)) as DisplayAttribute;
                // The label is the Display name when one is set, otherwise the property name.
                var name = attr != null && !string.IsNullOrEmpty(attr.GetName()) ? attr.GetName() : property.Name;
                var value = property.GetValue(productDetailsDto);
                if (value != null )
                {
                    var sValue = value.ToString();
                    if (value is bool)
                    {
                        var boolValue = (bool)value;
                        sValue = boolValue ? "Ja" : string.Empty;
                    }
                    if (value is double)
                    {
                        var dValue = (double)value;
                        sValue = Math.Abs(dValue) < 0.000001 ? string.Empty : dValue.ToString(CultureInfo.InvariantCulture);
                    }
                    if (!string.IsNullOrEmpty(sValue))
                        DataSource.AddCylatroFulfillmentInfo(name, sValue);
                }
                
            }
        }

       

        /// <summary>
        /// Sort key for a property. An explicit non-zero Display order is used as is, e.g. Order=3
        /// gives 3. No attribute, no order or Order=0 gives 999999, which sorts last. Any exception
        /// gives -1, which sorts first.
        /// </summary>
        private int? Comparison(PropertyInfo propertyInfo)
        {
            try
            {
                var attr = propertyInfo.GetCustomAttribute(typeof(DisplayAttribute)) as DisplayAttribute;
                return attr?.GetOrder() != null && attr.GetOrder() != 0 ? attr.GetOrder() : 999999;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the same info list as UpdateProductDetails but without its bool and double
        /// formatting, so false and zero values appear as their ToString text. It then offers
        /// download instead of link and copies the identifiers and FPID into the model. A null
        /// product only sets an error status after clearing the infos.
        /// </summary>
        private void UpdateProduct(ProductDto productDto)
        {
            DataSource.ClearCylatroFulfillmentInfos();

            if (productDto == null)
            {
                DataSource.FulfillmentNetworkStatus = "Artikel konnte nicht erstellt werden.";
                return;
            }

            var productDetailsDto = new ProductDetailsDto(productDto);
            var properties = productDetailsDto.GetType().GetProperties();
            var propertiesOrder = properties.OrderBy(x => Comparison(x));

            foreach (var property in propertiesOrder)
            {
                var attr = property.GetCustomAttribute(typeof(DisplayAttribute)) as DisplayAttribute;
                var name = attr != null && !string.IsNullOrEmpty(attr.GetName()) ? attr.GetName() : property.Name;
                var value = property.GetValue(productDetailsDto);
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    DataSource.AddCylatroFulfillmentInfo(name, value.ToString());
            }

            DataSource.ProductLinkAvailable = false;
            DataSource.ProductDownloadAvailable = true;
            DataSource.Ean = productDto.Ean;
            DataSource.Asin = productDto.Asin;
            DataSource.Han = productDto.ManufacturerNumber;
            DataSource.ISBN = productDto.Isbn;
            DataSource.SupplierSku = productDto.Sku;

            // The FPID is assigned last, after the identifier fields it belongs to are already in
            // place.
            DataSource.Jfpid = productDto.FulfillmentProductKey.cJfpid;
        }
    }
}
