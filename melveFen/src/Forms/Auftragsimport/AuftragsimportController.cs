/*
 * Runs the order-import dialog. The user picks an XML file and sets options on
 * AuftragsimportDataSource. Starting the import parses the file into customer orders and saves
 * each one through one shared Importer. Progress and a growing text log are written back to the
 * data source as the import runs. Per-order failures and unreadable-XML failures go into
 * _exceptions instead of stopping the run, and can be shown afterwards as one aggregate. Run
 * builds the controller, shows the dialog and disposes the controller, and with it the Importer,
 * once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using melveFen.Classes;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using melveFen.Classes.Auftragsimport.XmlImporter;
using static prireTec.classes.solsaTec.cylatroPlattform;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Auftragsimport;

public class AuftragsimportController : DialogController<AuftragsimportDataSource>, IDisposable
{
    private readonly Classes.Auftragsimport.Importer _importer;
    /// <summary>
    /// Cleared at the start of each import and filled by ImportOrders; CreateDetails counts it and
    /// ShowErrorsClicked displays it, so a run's errors stay viewable until the next start.
    /// </summary>
    private readonly List<Exception> _exceptions = [];
    private readonly string _statusImportCompleted = string.Format(AuftragsImportResources.AuftragsimportController__statusImportCompleted_Import_beendet__0__1_, Environment.NewLine, Environment.NewLine);

    private AuftragsimportController()
        : base(new AuftragsimportDataSource())
    {
        _importer = new Classes.Auftragsimport.Importer();
    }

    public static void Run()
    {
        using AuftragsimportController controller = new();
        controller.ShowDialog();
    }

    private void ShowDialog()
    {
        using AuftragsimportForm dialog = new();
        dialog.DataSource = DataSource;
        dialog.ActionSearch.Run += (_, _) => SearchClicked();
        dialog.ActionStartImport.Run += (_, _) => StartImport();
        dialog.ActionShowErrors.Run += (_, _) => ShowErrorsClicked();
        ShowDialog(dialog);
    }

    private List<cylatroAuftrag> ImportOrders(string xml, ImportOptions importOptions)
    {
        List<cylatroAuftrag> ret = [];

        try
        {
            List<CustomerOrder>? orders = new XmlOldWawiOrderImport(PlattformTyp.UserErstellt).Import(xml, importOptions, _importer.Repository);
            decimal progress = DataSource.Progress;
            // Splits the remaining percentage evenly across the orders; from progress 20 with 4
            // orders the step is 20, giving 40, 60, 80, 100. A null or empty result divides by 1,
            // which avoids division by zero.
            decimal step = (100 - (decimal)DataSource.Progress) / (orders is { Count: > 0 } ? orders.Count : 1);
            foreach (CustomerOrder order in orders ?? [])
            {
                try
                {
                    cylatroAuftrag? auftrag = _importer.SaveOrderToDb(order, importOptions);
                    if (auftrag is not null)
                    {
                        ret.Add(auftrag);
                        DataSource.Details += string.Format(AuftragsImportResources.AuftragsimportController_ImportOrders_Import____0__1_, auftrag.cAuftragsNr, Environment.NewLine);
                    }
                }
                catch (Exception ex)
                {
                    // A failing order is recorded and the loop moves on to the next one; progress
                    // still advances for it.
                    _exceptions.Add(ex);
                }

                // The running total stays a decimal and only the assigned value is truncated, so
                // rounding does not pile up; with step 80/3 the first value becomes 46 from 46.67.
                DataSource.Progress = decimal.ToInt32(progress += step);
            }
        }
        catch (XmlException ex)
        {
            // keine gültige XML-Datei
            ret.Clear();
            // The list is emptied so the summary reports no orders, and the parse error is wrapped
            // with a readable message that keeps the original as inner exception. Exceptions other
            // than XmlException from Import are not caught here and reach StartImport.
            ex = new XmlException(AuftragsImportResources.AuftragsimportController_ImportOrders_Die_XML_Datei_ist_vermutlich_beschädigt_und_kann_nicht_richtig_eingelesen_werden_, ex);
            _exceptions.Add(ex);
        }

        return ret;
    }

    private void SearchClicked()
    {
        using OpenFileDialog openFileDialog = new() { Filter = @"XML (*.xml)|*.xml" };
        switch (openFileDialog.ShowDialog())
        {
            // datei ausgewählt
            case DialogResult.OK:
                DataSource.Path = openFileDialog.FileName;
                break;
        }

        // Also true when the dialog is cancelled but a path from an earlier selection remains.
        DataSource.CanStartImport = !string.IsNullOrEmpty(DataSource.Path);
    }

    private void ShowErrorsClicked()
    {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(new AggregateException(_exceptions));
    }

    private void StartImport()
    {
        _exceptions.Clear();
        DataSource.CanStartImport = false;
        DataSource.Progress = 0;
        string path = DataSource.Path!;
        try
        {
            DataSource.Progress = 10;
            DataSource.Details += string.Format(AuftragsImportResources.AuftragsimportController_StartImport_Datei___0__1__2_, DataSource.Path, Environment.NewLine, Environment.NewLine);

            using StreamReader sr = new(path, Encoding.Default);
            // The whole file is read into one string; decoding uses Encoding.Default unless the
            // file begins with a byte order mark.
            string xml = sr.ReadToEnd();

            DataSource.Progress = 20;
            // The UpdateCustomer checkbox maps to UpdateOrCreate when set, otherwise to
            // CreateIfNotExist; Company is assumed to be chosen.
            ImportOptions importOptions = new()
            {
                Company = DataSource.Company!,
                UpdateCustomer = DataSource.UpdateCustomer ? CustomerUpdateType.UpdateOrCreate : CustomerUpdateType.CreateIfNotExist,
                CreateBill = DataSource.CreateBill,
                PrintBill = DataSource.PrintBill,
                UpdateStock = DataSource.UpdateStock,
                ImportIdenticalExternalNumber = DataSource.ImportIdenticalExternalNumber
            };
            List<cylatroAuftrag> orders = ImportOrders(xml, importOptions);

            DataSource.Details += CreateDetails(orders);

            DataSource.CanShowErrors = _exceptions.Any();
        }
        catch (Exception ex)
        {
            // Reached for any other failure, such as an unreadable file. The log gets a short
            // failure note and an error window is shown; CanShowErrors is not updated on this
            // path.
            DataSource.Details += string.Format(AuftragsImportResources.AuftragsimportController_StartImport_XML_Datei_fehlerhaft__0_, Environment.NewLine) + _statusImportCompleted;
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex);
        }

        // Runs on both paths, so another import can be started from the same dialog.
        DataSource.CanStartImport = true;
        DataSource.Progress = 100;
    }

    private string CreateDetails(List<cylatroAuftrag> orders)
    {
        // Uses the singular wording for 0 or 1 orders and the plural above that. The error line
        // appears only when errors exist, with ist or sind chosen by their count; for example, 3
        // orders with 1 error gives the plural order line plus an error line using ist.
        return string.Format(AuftragsImportResources.AuftragsimportController_CreateDetails__0__1__importiert_2_, Environment.NewLine, orders.Count > 1 ? string.Format(AuftragsImportResources.AuftragsimportController_CreateDetails__0__Aufträge_wurden, orders.Count) : string.Format(AuftragsImportResources.AuftragsimportController_CreateDetails__0__Auftrag_wurde, orders.Count), Environment.NewLine) +
               (_exceptions.Count > 0 ? string.Format(AuftragsImportResources.AuftragsimportController_CreateDetails__0__Fehler__1__aufgetreten__2_, _exceptions.Count, _exceptions.Count > 1 ? AuftragsImportResources.AuftragsimportController_CreateDetails_sind : AuftragsImportResources.AuftragsimportController_CreateDetails_ist, Environment.NewLine) : string.Empty) + Environment.NewLine + _statusImportCompleted;
    }

    public void Dispose()
    {
        // Releases the Importer created in the constructor.
        _importer?.Dispose();
    }
}
