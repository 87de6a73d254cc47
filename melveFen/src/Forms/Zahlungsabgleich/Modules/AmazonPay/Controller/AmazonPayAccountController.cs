/*
 * Shows a modal dialog for editing an AmazonPay account through a view model, and lets the user
 * load a private key from a file into it. Run wraps the account in a view model and assigns it as
 * DataSource before opening the dialog. CreateDatasource hands that same instance back to the base
 * controller. CreateForm wires the import action so the chosen file's text lands in
 * DataSource.PrivateKey.
 */
using System;
using System.IO;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Views;
using melveFen.Forms.Zahlungsabgleich.Resources;
using lormeDor;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Controller;

public class
    AmazonPayAccountController : DialogControllerAsync<AmazonPayAccountController, AmazonPayAccountForm,
        AmazonPayAccountViewModel>
{
    public static bool Run(AmazonPayBankkontakt account)
    {
        return Run(new AmazonPayAccountViewModel(account));
    }

    public static bool Run(AmazonPayAccountViewModel dataSource)
    {
        // Returns true only when the dialog closes with OK. DataSource must be assigned before
        // ShowDialog, because CreateDatasource returns it unchanged.
        return new AmazonPayAccountController
            { DataSource = dataSource }.ShowDialog() == DialogResult.OK;
    }

    protected override AmazonPayAccountViewModel CreateDatasource()
    {
        // Returns the instance set by Run instead of building a new one, so edits made in the form
        // end up in the caller's view model.
        return DataSource;
    }

    protected override AmazonPayAccountForm CreateForm()
    {
        var view = new AmazonPayAccountForm();

        view.ActionImportPrivateKey.Run += (_, _) =>
        {
            using var dlg = new OpenFileDialog
            {
                DefaultExt = ".pem",
                Filter = ZahlungResources.AmazonPayAccountController_ActionImportPrivateKey_Private_Schlüsseldateien____pem____pem_Alle_Dateien__________
            };

            // Cancelling the file dialog leaves PrivateKey as it was.
            if (dlg.ShowDialog(Form) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The whole file is stored as text. Any read failure is shown to the user and
                // leaves PrivateKey unchanged.
                DataSource.PrivateKey = File.ReadAllText(dlg.FileName);
            }
            catch (Exception e)
            {
                cylatroErrorHandler.Show(e);
            }
        };

        return view;
    }
}
