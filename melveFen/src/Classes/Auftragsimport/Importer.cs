/*
 * Turns order XML into saved orders. An IXMLOrderImport parser yields CustomerOrder objects, and
 * each one is checked and written through a tree of saver objects chosen from ImportOptions, then
 * optionally printed. WorkerCall processes queued XML import rows from the repository and deletes
 * a row only when all its orders were saved. TryExternImport handles one XML string and lets each
 * order's own fields override the options. Saved orders and caught exceptions collect in Orders
 * and Exceptions, which only TryImportOrders clears.
 */
using System.Data;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Database;
using CYLATRO.Shared.Exceptions;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using melveFen.Classes.Auftragsimport.Saver;
using prireTec;
using static prireTec.classes.solsaTec.cylatroPlattform;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport;

/// <summary>Imports orders from an xml into WAWI</summary>
/// <exception cref="OrderNumberExistException"></exception>
public sealed class Importer : IDisposable
{
    /// <summary>
    /// Shared by the repository built in the constructor and by every Printer, so it must stay open
    /// until Dispose; a repository recreated in WorkerCall does not use it.
    /// </summary>
    private readonly IDatabaseConnection _connection;

    /// <summary>
    /// Saved orders in the order they were saved; orders skipped because their external number
    /// already exists are not added.
    /// </summary>
    public List<cylatroAuftrag> Orders { get; } = [];

    /// <summary>
    /// Exceptions caught by TrySaveOrder, one per failed order.
    /// </summary>
    public List<Exception> Exceptions { get; } = [];

    public Importer()
    {
        _connection = new DatabaseConnection();
        Repository = new AuftragsimportRepository(_connection, true);
    }

    /// <value>The auftragsimport repository.</value>
    public AuftragsimportRepository Repository { get; private set; }

    public void WorkerCall()
    {
        // Read once per call, so every queued entry in this run uses the same customer mode: true
        // updates or creates customers, false only creates missing ones.
        bool updateCustomerAddress = Repository.GetUpdateKunde();

        foreach (prireTec.classes.solsaTec.cylatroXmlbestellimport xmlOrderImport in
                 Repository.FindAllXmlOrderImport())
        {
            try
            {
                // Options are rebuilt per entry because CreateBill comes from that entry's
                // nRechnung flag; the company is the logged-in user's and stock is always updated.
                ImportOptions importOptions = new ImportOptions
                {
                    CreateBill = xmlOrderImport.nRechnung == 1,
                    Company = BenutzerManager.Current.AngemeldeterBenutzer.Firma,
                    UpdateStock = true,
                    UpdateCustomer = updateCustomerAddress
                        ? CustomerUpdateType.UpdateOrCreate
                        : CustomerUpdateType.CreateIfNotExist
                };

                // All stops at the first order that returns false, so later orders of the same
                // entry are not attempted; the entry is deleted only when every order returned
                // true, including orders skipped as duplicates.
                if (
                    GetOrders(
                            new XmlImporter.XmlOldWawiOrderImport(
                                (PlattformTyp)xmlOrderImport.nPlattform
                            ),
                            xmlOrderImport.cText,
                            importOptions
                        )
                        .All(order => TrySaveOrder(order, importOptions))
                )
                {
                    Repository.DeleteXmlOrderImport(xmlOrderImport);
                }
            }
            catch (Exception)
            {
                // Any exception, including one from parsing or deleting, leaves the entry queued;
                // the repository is replaced with one built from the current connection manager
                // and the loop moves on to the next entry.
                Repository = new AuftragsimportRepository((DbConnectionFactory)DbConnectionManager.Current.GetDbConnection);
            }
        }
    }

    /// <summary>
    /// Uses the external XML format, and each order's own settings overwrite the options before it
    /// is saved (see UpdateOptions).
    /// </summary>
    public bool TryExternImport(string xml, ImportOptions importOptions)
    {
        IXMLOrderImport importer = new XmlImporter.XmlExternOrderImport();
        return TryImportOrders(importer, xml, importOptions, true);
    }

    /// <summary>Saves the entire order.</summary>
    /// <param name="customerOrder">The bestellung.</param>
    public bool TrySaveOrder(CustomerOrder customerOrder, ImportOptions importOptions)
    {
        try
        {
            cylatroAuftrag? order = SaveOrderToDb(customerOrder, importOptions);
            // A null result means the order was skipped, not that it failed, so it still counts as
            // success.
            if (order is not null)
            {
                Orders.Add(order);
            }
            return true;
        }
        catch (Exception ex)
        {
            this.Exceptions.Add(ex);
            return false;
        }
    }

    /// <summary>
    /// Runs its checks before any database write: missing items and negative quantities throw, a
    /// known external number returns null quietly, and a known order number throws. Each optional
    /// step is switched off by passing a Dummy saver into OrderSaver.
    /// </summary>
    internal cylatroAuftrag? SaveOrderToDb(CustomerOrder inputOrder, ImportOptions importOptions)
    {
        if (inputOrder.OrderItems.Count == 0 && !importOptions.AllowImportWithoutItems)
        {
            throw new OrderItemNotFoundException(inputOrder.OrderNumber);
        }

        // Negative quantities are rejected unless the option allows them or the order's platform
        // is the value 7; the exception lists the names of all offending items.
        if (
            !importOptions.ImportNegativeQuantity
            && inputOrder.Plattform != (PlattformTyp)7
            && inputOrder.OrderItems.Any(item => item.Quantity < 0)
        )
        {
            throw new NegativeQuantityException(
                inputOrder.OrderItems.Where(item => item.Quantity < 0).Select(item => item.Name).ToList()
            );
        }

        // Orders with an empty external number are never checked here, so they can be imported
        // repeatedly.
        if (
            !importOptions.ImportIdenticalExternalNumber
            && !string.IsNullOrEmpty(inputOrder.ExternalOrderNumber)
            && Repository.FindOrderByExternalOrderNumber(inputOrder.ExternalOrderNumber) is not null
        )
        {
            return null;
        }

        if (
            importOptions.CheckIfOrderNumberExist
            && !string.IsNullOrWhiteSpace(inputOrder.OrderNumber)
            && Repository.FindOrderByOrderNumber(inputOrder.OrderNumber) is not null
        )
        {
            throw new OrderNumberExistException(inputOrder.OrderNumber);
        }

        IBillSaver billSaver;
        if (!importOptions.CreateBill)
        {
            billSaver = new DummyBillSaver();
        }
        else
        {
            billSaver = new BillSaver(Repository);
        }

        // UpdateStock goes both to this saver and to OrderSaver, so variation stock follows the
        // same flag as the order.
        IOrderItemVariationsSaver orderItemVariationsSaver =
            new OrderItemVariationsSaver(importOptions.UpdateStock, Repository);
        IOrderItemConfigurationSaver orderItemConfigurationSaver = new OrderItemConfigurationSaver(Repository);
        IOrderItemsSaver orderItemsSaver =
            new OrderItemsSaver(Repository, orderItemVariationsSaver, orderItemConfigurationSaver);
        IPaymentInfoSaver paymentInfoSaver = new PaymentInfoSaver(Repository);

        IOrderPaymentsSaver orderPaymentsSaver;
        if (!importOptions.CreateOrderPayment)
        {
            orderPaymentsSaver = new DummyOrderPaymentsSaver();
        }
        else
        {
            orderPaymentsSaver = new OrderPaymentsSaver(Repository);
        }

        IBillingAddressSaver billingAddressSaver = new BillingAddressSaver(Repository);
        IShippingAddressSaver shippingAddressSaver = new ShippingAddressSaver(Repository);
        IDeliveryNoteItemsSaver deliveryNoteItemsSaver = new DeliveryNoteItemsSaver(Repository);
        IDeliveryNoteSaver deliveryNoteSaver;
        if (!importOptions.CreateDeliveryNote)
        {
            deliveryNoteSaver = new DummyDeliveryNoteSaver();
        }
        else
        {
            deliveryNoteSaver = new DeliveryNoteSaver(Repository, deliveryNoteItemsSaver);
        }

        IGoodsIssueSaver goodsIssueSaver;
        // A goods issue needs both a delivery note and stock updates; if either option is off, the
        // dummy saver is used.
        if (!importOptions.UpdateStock || !importOptions.CreateDeliveryNote)
        {
            goodsIssueSaver = new DummyGoodsIssueSaver();
        }
        else
        {
            goodsIssueSaver = new GoodsIssueSaver(Repository);
        }

        ICustomerPaymentInfoSaver customerPaymentInfoSaver = new CustomerPaymentInfoSaver(Repository);
        ICustomerAttributesSaver customerAttributesSaver;
        // With None and an existing customer id, the updater is used together with this dummy
        // attribute saver, so that customer's attributes are left unchanged.
        if (importOptions.UpdateCustomer == CustomerUpdateType.None)
        {
            customerAttributesSaver = new DummyCustomerAttributesSaver();
        }
        else
        {
            customerAttributesSaver = new CustomerAttributesSaver(Repository);
        }

        ICustomerSaver customerSaver;
        // With None, a customer is still saved when the order already names an existing customer
        // (Id != 0). UpdateOrCreate and None both use the updater; only CreateIfNotExist uses the creator.
        if (importOptions.UpdateCustomer != CustomerUpdateType.None || inputOrder.Customer.Id != 0)
        {
            if (importOptions.UpdateCustomer != CustomerUpdateType.CreateIfNotExist)
            {
                customerSaver = new CustomerUpdater(Repository, customerAttributesSaver, customerPaymentInfoSaver);
            }
            else
            {
                customerSaver = new CustomerCreator(Repository, customerAttributesSaver, customerPaymentInfoSaver);
            }
        }
        else
        {
            customerSaver = new DummyCustomerSaver();
        }

        IOrderSaver orderSaver = new OrderSaver(
            Repository,
            billSaver,
            orderItemsSaver,
            paymentInfoSaver,
            orderPaymentsSaver,
            billingAddressSaver,
            shippingAddressSaver,
            customerSaver,
            deliveryNoteSaver,
            goodsIssueSaver,
            importOptions.Company,
            importOptions.UpdateStock
        );

        try
        {
            orderSaver.Save(inputOrder);
            // Set only after a successful save, so the table maps the stored positions of the last
            // saved order back to its input items.
            this.ItemsTranslationTable = orderItemsSaver.ItemTranslationTable;
        }
        catch (Exception ex)
        {
            string error = ex.Message;
            // A SolvableException adds its description, giving a message of the form "message ->
            // description".
            if (ex is SolvableException solvableException)
            {
                error += " -> " + solvableException.Description;
            }

            // Rollback runs only for orders without their own id (OrderId <= 0), and the original
            // exception is then rethrown. Otherwise no rollback happens and a new Exception
            // carrying only the combined message is thrown.
            if (inputOrder.OrderId <= 0)
            {
                orderSaver.Rollback(error);
                throw;
            }
            throw new Exception(error);
        }

        cylatroAuftrag order = orderSaver.Order;

        // Printing starts only after the save succeeded; an exception from printing still leaves
        // this method, so TrySaveOrder reports an order that is already stored as failed.
        Printer printer = new Printer(Repository, _connection);
        if (importOptions.PrintOrder)
        {
            printer.PrintOrder(orderSaver.Order, importOptions.PrintOrderTemplateId);
        }

        // The bill and delivery note print flags have no effect when OrderSaver produced no such
        // document.
        if (importOptions.PrintBill && orderSaver.Bill != null)
        {
            printer.PrintBill(orderSaver.Bill, importOptions.PrintBillTemplateId);
        }

        if (importOptions.PrintDeliveryNote && orderSaver.DeliveryNote != null)
        {
            printer.PrintDeliveryNote(orderSaver.DeliveryNote, importOptions.PrintDeliveryNoteTemplateId);
        }

        return order;
    }

    /// <value>The ItemsTranslationTable</value>
    public IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> ItemsTranslationTable { get; set; }

    private bool TryImportOrders(
        IXMLOrderImport import,
        string xml,
        ImportOptions importOptions,
        bool updateOptions = false
    )
    {
        // Clearing here makes both lists describe only this call.
        Orders.Clear();
        this.Exceptions.Clear();

        bool success = true;
        foreach (CustomerOrder order in GetOrders(import, xml, importOptions))
        {
            // The &= keeps going after a failure, so every order is attempted and the result is
            // true only if all of them succeeded.
            success &=
                TrySaveOrder(order, updateOptions ? UpdateOptions(importOptions, order) : importOptions);
        }
        return success;
    }

    private List<CustomerOrder> GetOrders(IXMLOrderImport import, string xml, ImportOptions importOptions)
    {
        return import.Import(xml, importOptions, Repository);
    }

    /// <summary>
    /// Overwrites the caller's ImportOptions object in place and returns it, so the values of the
    /// last order stay in that object after the loop. Stock updates are forced on whatever the
    /// incoming option said.
    /// </summary>
    private ImportOptions UpdateOptions(ImportOptions importOptions, CustomerOrder order)
    {
        importOptions.Company = Repository.FindCompanyById(order.CompanyId);
        importOptions.CreateBill = order.CreateBill;
        importOptions.PrintBill = order.PrintBill;
        importOptions.PrintBillTemplateId = order.BillForm;
        importOptions.CreateDeliveryNote = order.CreateDeliveryNote;
        importOptions.PrintDeliveryNote = order.PrintDeliveryNote;
        importOptions.PrintDeliveryNoteTemplateId = order.DeliveryNoteForm;
        importOptions.PrintOrder = order.PrintOrder;
        importOptions.PrintOrderTemplateId = order.OrderForm;
        importOptions.UpdateStock = true;
        return importOptions;
    }

    public void Dispose()
    {
        // The connection is disposed before the repository that was built on it.
        _connection?.Dispose();
        Repository?.Dispose();
    }
}
