/*
 * Holds the switches for one import run, which Importer reads to choose real or dummy savers and
 * to decide what gets printed. The template ids matter only when the matching Print flag is set.
 * CreateOrderPayment is the only switch that defaults to true.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport;

public class ImportOptions
{
    public cylatroFirma? Company { get; set; }

    public CustomerUpdateType UpdateCustomer { get; set; }

    public bool CreateBill { get; set; }

    public bool PrintBill { get; set; }

    public int PrintBillTemplateId { get; set; }

    public bool UpdateStock { get; set; }

    public bool ImportIdenticalExternalNumber { get; set; }

    public bool CreateDeliveryNote { get; set; }

    public bool PrintDeliveryNote { get; set; }

    public int PrintDeliveryNoteTemplateId { get; set; }

    public bool PrintOrder { get; set; }

    public int PrintOrderTemplateId { get; set; }

    public bool AllowImportWithoutItems { get; set; }

    public bool ImportNegativeQuantity { get; set; }

    public bool CreateExternalInvoice { get; set; } = false;

    public bool CheckIfOrderNumberExist { get; set; } = false;

    public bool CreateOrderPayment { get; set; } = true;
}
