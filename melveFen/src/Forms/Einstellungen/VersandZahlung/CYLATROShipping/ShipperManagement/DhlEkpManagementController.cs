/*
 * Opens a modal dialog for editing the DHL EKP entries of a shipper account and writes the edited
 * list back through the repository only when the dialog closes with OK. ShowDialog looks up the
 * account and picks one of two forms: an account with a nonzero kShipperAccountParent gets the
 * alternative form, and every other account gets the plain form with add and remove commands. The
 * alternative form's list merges the account's own entries with placeholders for the parent's
 * entries. In both paths the collection is a data source whose SyncToDatabase call persists the
 * edits, so cancelling discards them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement;

public class DhlEkpManagementController
{
    public void ShowDialog(IDhlEkpRepository ekpRepository, int kShipperAccount)
    {
        // If the lookup yields nothing, First throws, so kShipperAccount must refer to an existing
        // shipper account.
        var shipperAccount = cylatroShipperaccountList.FindByShipperAccount(kShipperAccount).First();
        
        // A nonzero parent key means this account's EKP list is derived from the parent account's
        // list.
        if (shipperAccount.kShipperAccountParent != 0)
        {
            ShowAlternativeForm(ekpRepository, kShipperAccount, shipperAccount.kShipperAccountParent);
            return;
        }

        ShowForm(ekpRepository, kShipperAccount);
    }

    private void ShowForm(IDhlEkpRepository ekpRepository, int kShipperAccount)
    {
        var dialogViewModel = new DhlEkpManagementViewModel(kShipperAccount);
        // The handlers read dialogViewModel.DhlEkpCollection when a command runs, not when they
        // are attached, so they use the data source assigned below.
        dialogViewModel.AddNewCommand.Run += (sender, _) =>
        {
            // A new row has only the account key set and reaches the database only through the
            // sync after OK.
            dialogViewModel.DhlEkpCollection.Add(new DhlEkpViewModel
            {
                kShipperAccount = kShipperAccount,
            });
        };

        dialogViewModel.RemoveCommand.Run += (sender, args) =>
        {
            Remove(sender, args, dialogViewModel.DhlEkpCollection);
        };

        dialogViewModel.DhlEkpCollection = new DhlEkpDataSource(
            new DhlEkpDataSourceSyncToDatabase(
                ekpRepository
                    .LoadBykShipperAccount(kShipperAccount)
                    .Select(
                        dbItem =>
                        {
                            var viewModelItem = new DhlEkpViewModel(dbItem);
                            return viewModelItem;
                        }
                    ).ToList()
            )
        );

        using var dialog = new DhlEkpManagementForm
        {
            DataSource = dialogViewModel,
        };


        // Any other result, such as Cancel, leaves the database untouched because SyncToDatabase
        // is not called.
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            dialogViewModel.DhlEkpCollection.SyncToDatabase();
        }
    }
    
    private void ShowAlternativeForm(IDhlEkpRepository ekpRepository, int kShipperAccount, int kShipperAccountParent)
    {
        var dialogViewModel = new DhlAlternativeEkpManagementViewModel(kShipperAccount);
        var allItemsOfSyncProfile = GetAlternativeEkpConfigurationList(ekpRepository, kShipperAccount, kShipperAccountParent);
        
        dialogViewModel.DhlEkpCollection = new DhlAlternativeEkpDataSource(
            new DhlAlternativeEkpDataSourceSyncToDatabase(allItemsOfSyncProfile)
        );

        using var dialog = new DhlAlternativeEkpManagementForm
        {
            DataSource = dialogViewModel
        };
        
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            dialogViewModel.DhlEkpCollection.SyncToDatabase();
        }
    }

    /// <summary>
    /// Builds the list from the account's own rows followed by a placeholder for each parent row
    /// that none of them references yet. For example, if the parent has kDHLEKP 5 and 7 and the
    /// account has one row with kParentDHLEKP 5, the result is that row plus a new entry with
    /// kParentDHLEkp 7.
    /// </summary>
    private static List<DhlAlternativeEkpViewModel> GetAlternativeEkpConfigurationList(IDhlEkpRepository ekpRepository, int kShipperAccount, int kShipperAccountParent)
    {
        var existingItemsOfTargetProfile = ekpRepository.LoadBykShipperAccount(kShipperAccount);
        var existingItemsOfSyncProfile = ekpRepository.LoadBykShipperAccount(kShipperAccountParent);
        // These are the parent keys already covered by the account's own rows. A parent row whose
        // kDHLEKP appears here gets no placeholder, so no parent row is listed twice.
        var exisitingAlternativeEkpIds = existingItemsOfTargetProfile.Select(ekp => ekp.kParentDHLEKP).ToArray();
        
        var buffer = existingItemsOfTargetProfile.Select(ekp => new DhlAlternativeEkpViewModel(ekp)).ToList();
        
        var notyetCreatedDhlAlternativeEkps = existingItemsOfSyncProfile
            .Where(ekp => !exisitingAlternativeEkpIds.Contains(ekp.kDHLEKP))
            .Select(ekp => new DhlAlternativeEkpViewModel
            {
                kShipperAccount = kShipperAccount,
                kParentDHLEkp = ekp.kDHLEKP,
            }).ToList();

        buffer.AddRange(notyetCreatedDhlAlternativeEkps);

        return buffer;
    }

    /// <summary>
    /// Removes the selected entries one by one. An entry that still has shipping configurations is
    /// kept and a warning is shown for it, and the loop goes on with the remaining entries.
    /// </summary>
    private void Remove(
        object sender,
        talteNor.Actions.ActionRunEventArgs<IEnumerable<DhlEkpViewModel>> itemsToRemove,
        DhlEkpDataSource ekpCollection)
    {
        foreach (var dhlEkp in itemsToRemove.Element)
        {
            if (dhlEkp.Versandkonfigurationen.Any())
            {
                // Distinct lists each shipping method name once, even when several configurations
                // share it.
                var configVersandarten = dhlEkp.Versandkonfigurationen
                    .Select(conf => conf.Versandart.cName)
                    .Distinct();

                var versandartenBuffer = string.Join(Environment.NewLine, configVersandarten);
                var message = string.Format(Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementController_RemoveEkp_Error_Text_Template, dhlEkp.EKP,  Environment.NewLine, versandartenBuffer);

                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                    message,
                    Resources.CYLATROShippingResources.ShipperManagement_DhlEkpManagementController_RemoveEkp_Error_Caption_Text,
                    MessageBoxButton.OK,
                    MessageBoxIcon.Warning
                );
            
                continue;
            }
            
            // This changes only the in-memory collection; the database follows only if the dialog
            // closes with OK.
            ekpCollection.Remove(dhlEkp);
        }
    }
}
