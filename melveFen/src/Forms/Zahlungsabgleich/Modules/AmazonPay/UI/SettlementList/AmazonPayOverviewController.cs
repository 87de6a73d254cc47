using ICSharpCode.SharpZipLib.Zip;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Environment = System.Environment;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList;

public class AmazonPayOverviewController : DialogControllerAsync<AmazonPayOverviewController, AmazonPaySettlementListForm, AmazonPaySettlementListDataSource>
{
  private AmazonPayClient Client = null!;

  /// <summary>
  ///   Run the dialog.
  /// </summary>
  internal static bool Run(IWin32Window parentForm, AmazonPayClient client)
  {
    // Client is required here; GetSettlementReports dereferences it without a null check.
    return new AmazonPayOverviewController
    {
      ParentForm = parentForm,
      Client = client
    }.ShowDialog() == DialogResult.OK;
  }

  protected override AmazonPaySettlementListDataSource CreateDatasource() => new();

  protected override AmazonPaySettlementListForm CreateForm()
  {
    var form = new AmazonPaySettlementListForm();

    form.Run.Run += RunOnRun;
    form.Export.Run += ExportOnRun;

    return form;
  }

  /// <summary>
  /// Exports the settlement data to a ZIP file.
  /// </summary>
  /// <param name="sender">The object that triggered the event.</param>
  /// <param name="e">Event data.</param>
  private void ExportOnRun(object? sender, EventArgs e)
  {
    // Check if there's any content to export
    if (DataSource.Content == null || !DataSource.Content.Any())
      return;

    // Prompt the user for a file name
    string? fileName = PromptForFileName();
    if (string.IsNullOrEmpty(fileName))
      return;

    // Write the reports to a ZIP file and handle any errors
    WriteReportsToZipAndHandleError(fileName, DataSource.Content);
  }

  /// <summary>
  /// Prompts the user to select a file name for saving the ZIP file.
  /// </summary>
  /// <returns>The selected file name, or null if the user cancels the dialog.</returns>
  private string? PromptForFileName()
  {
    using var saveFileDialog = new SaveFileDialog
    {
      InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
      Title = @"Ergebnisse speichern",
      OverwritePrompt = true,
      FileName = "Abrechnungsberichte.zip",
      Filter = @"ZIP-Archive|*.zip|Alle Dateien|*.*",
      DefaultExt = "zip",
      AddExtension = true
    };

    return saveFileDialog.ShowDialog() == DialogResult.OK
        ? saveFileDialog.FileName
        : null;
  }

  /// <summary>
  /// Writes the reports to a ZIP file and handles any errors that occur.
  /// </summary>
  /// <param name="fileName">The name of the ZIP file.</param>
  /// <param name="content">The content of the reports.</param>
  private void WriteReportsToZipAndHandleError(string fileName, IEnumerable<SettlementReportContent> content)
  {
    try
    {
      WriteReportsToZip(fileName, content);
    }
    catch (Exception ex)
    {
      this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex, @"Fehler beim Schreiben", @"Daten konnten nicht geschrieben werden");
    }
  }

  /// <summary>
  /// Writes the reports to a ZIP file.
  /// </summary>
  /// <param name="fileName">The name of the ZIP file.</param>
  /// <param name="content">The content of the reports.</param>
  private void WriteReportsToZip(string fileName, IEnumerable<SettlementReportContent> content)
  {
    // Disposing the zip stream also closes the underlying file stream.
    using var zip = new ZipOutputStream(File.Create(fileName));
    zip.SetLevel(9); // 0 - store only to 9 - means best compression

    // Iterate through the reports and add each report to the ZIP file
    foreach (var c in content)
    {
      // Only the file name part of the report name is used, so entries never carry directory
      // paths. Two reports with the same name would give duplicate entries.
      var entry = new ZipEntry(Path.GetFileName(c.Name))
      {
        DateTime = DateTime.Now
      };

      zip.PutNextEntry(entry);
      zip.Write(c.Content, 0, c.Content.Length);
    }

    // Finish the ZIP file
    zip.Finish();
    zip.Close();
  }

  /// <summary>
  /// Clears the previous results before fetching, so a failed fetch leaves no stale entries or
  /// export content behind.
  /// </summary>
  private void RunOnRun(object? sender, EventArgs e)
  {
    DataSource.Entries = [];
    DataSource.Error = null;
    DataSource.Content = null;

    Form.IsBusy = true;

    // The fetch runs on a worker thread; the continuation is scheduled on the UI synchronization
    // context because it updates bound properties and the form.
    Task.Run(GetSettlementReports)
        .ContinueWith(UpdateUiAfterGetSettlementReports, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
  }

  /// <summary>
  /// Runs on the UI thread. IsBusy is reset first so the form is released on both the failure and
  /// success paths.
  /// </summary>
  private void UpdateUiAfterGetSettlementReports(Task<List<SettlementReportContent>> t)
  {
    Form.IsBusy = false;

    if (t.IsFaulted)
    {
      // The AggregateException is stored as is, and Entries and Content stay cleared from
      // RunOnRun.
      DataSource.Error = t.Exception;

      return;
    }

    DataSource.Error = null;
    DataSource.Entries = t.Result.SelectMany(report => report.Items).ToList();
    DataSource.Content = t.Result.ToArray();

    var rawData = new StringBuilder();

    foreach (var c in t.Result)
    {
      rawData.AppendLine($"Report: {c.Report.ReportId} - {c.Report.ReportDocumentId}");
      // Report bytes are decoded as UTF-8 for display only; the export writes the original bytes
      // unchanged.
      rawData.AppendLine(Encoding.UTF8.GetString(c.Content));
      rawData.AppendLine();
    }

    DataSource.RawData = rawData.ToString();
  }

  /// <summary>
  /// Runs off the UI thread; it only reads the range properties and returns the results, leaving
  /// all DataSource writes to the continuation.
  /// </summary>
  private List<SettlementReportContent> GetSettlementReports()
  {
    var result = new List<SettlementReportContent>();

    // Get settlement reports
    var reports = Client.GetSettlementReports(DataSource.RangeStart, DataSource.RangeEnd);

    // If there are no reports, return an empty list
    if (reports == null)
    {
      return result;
    }

    foreach (var report in reports)
    {
      // Each reader is disposed at the end of its loop iteration, after its entries are
      // materialized with ToArray and its content is taken.
      using var reader = Client.GetSettlementReport(report.ReportDocumentId)!;

      var entries = reader.GetSettlementEntries().Select(entry => new SettlementEntryListViewItem(report, entry)).ToArray();

      result.Add(new SettlementReportContent(report, entries, reader.Content!));
    }

    return result;
  }
}
