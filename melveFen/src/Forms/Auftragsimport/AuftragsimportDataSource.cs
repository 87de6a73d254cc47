/*
 * Holds the state of the order-import dialog. It carries the chosen file, the company and the
 * import options that the controller reads to build ImportOptions. It also carries what the
 * controller writes back: the Details log, the Progress percentage and the CanStartImport and
 * CanShowErrors flags. Each setter ignores an assignment of the current value and otherwise raises
 * a property-change notification, so bound controls refresh only on real changes. UpdateStock and
 * ImportIdenticalExternalNumber start as true and the other flags as false.
 */
using prireTec.classes.solsaTec;
using prireTec.Collections;
using CYLATRO.Domain.Base;
using CYLATRO.Wawi.Login.Contracts;

namespace melveFen.Forms.Auftragsimport;

public class AuftragsimportDataSource : NotificationObject, ICanSaveToDatabase
{
    private bool _canShowErrors;
    private bool _canStartImport;
    private cylatroFirma? _company;
    private bool _createBill;
    private string? _details;
    private string? _path;
    private bool _printBill;
    private int _progress;
    private bool _updateCustomer;
    private bool _importIdenticalExternalNumber = true;
    private bool _updateStock = true;

    public string? Path
    {
        get => _path;
        set
        {
            if (Equals(value, _path)) return;
            _path = value;
            OnPropertyChanged();
        }
    }

    public cylatroFirma? Company
    {
        get => _company;
        set
        {
            // Equals(object, object) applies the type's own equality, so an equal company object
            // assigned again raises no notification.
            if (Equals(value, _company)) return;
            _company = value;
            OnPropertyChanged();
        }
    }
    
    public bool UpdateCustomer
    {
        get => _updateCustomer;
        set
        {
            if (value == _updateCustomer) return;
            _updateCustomer = value;
            OnPropertyChanged();
        }
    }
    
    public bool CreateBill
    {
        get => _createBill;
        set
        {
            if (value == _createBill) return;
            _createBill = value;
            OnPropertyChanged();
        }
    }

    public bool PrintBill
    {
        get => _printBill;
        set
        {
            if (value == _printBill) return;
            _printBill = value;
            OnPropertyChanged();
        }
    }

    public bool UpdateStock
    {
        get => _updateStock;
        set
        {
            if (value == _updateStock) return;
            _updateStock = value;
            OnPropertyChanged();
        }
    }

    public bool ImportIdenticalExternalNumber
    {
        get => _importIdenticalExternalNumber;
        set
        {
            if (value == _importIdenticalExternalNumber) return;
            _importIdenticalExternalNumber = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The controller only appends to this with +=, so the log keeps growing across several imports
    /// in one dialog.
    /// </summary>
    public string? Details
    {
        get => _details;
        set
        {
            if (value == _details) return;
            _details = value;
            OnPropertyChanged();
        }
    }

    public bool CanStartImport
    {
        get => _canStartImport;
        set
        {
            if (value == _canStartImport) return;
            _canStartImport = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// A 0–100 value that the controller sets in fixed stages and from truncated decimal steps
    /// during the per-order loop.
    /// </summary>
    public int Progress
    {
        get => _progress;
        set
        {
            if (value == _progress) return;
            _progress = value;
            OnPropertyChanged();
        }
    }

    public bool CanShowErrors
    {
        get => _canShowErrors;
        set
        {
            if (value == _canShowErrors) return;
            _canShowErrors = value;
            OnPropertyChanged();
        }
    }

    public void SyncToDatabase()
    {
    }
}
