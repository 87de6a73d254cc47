/*
 * A DHL shipper-account editor that combines a general-data panel, a bank-account panel and a
 * shipper-address panel, all fed from one ShipperAccountViewModel through DataSource. Validation
 * asks all three panels, and the EKP button saves a not-yet-stored account before passing its key
 * to the view model's EKP command. Change events from the general panel are forwarded to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

public partial class Dhlgkvapi4ShipperAccountControl : ShipperAccountControlBase, ILocalizable
{
    public Dhlgkvapi4ShipperAccountControl()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the resource texts replace the designer's literal
        // German texts.
        InitializeLocalizations();
    }

    public override bool ValidateVm()
    {
        // Building the list first calls all three ValidateVm methods, with no short-circuit, so
        // each panel shows its own errors; the result is true only when all three return true.
        var retValue = new List<bool>()
        {
            _bankAccountControl.ValidateVm(),
            _generelDataControl.ValidateVm(),
            _selectShipperAddressControl.ValidateVm()
        }.All(a => a);
        return retValue;
    }

    private void DhlNewCustomerInformationLinkLabel_LinkClicked(object sender, EventArgs e)
    {
        // UseShellExecute must be true so the link resource opens through the shell instead of
        // being run as a program.
        Process.Start(new ProcessStartInfo
        {
            FileName = CYLATROShippingResources.ShipperManagement_DhlGkvApi4DhlNewCustomerInformation_Link,
            UseShellExecute = true
        });
    }

    private void GenerelDataControl_VersanddienstleisterChanged(object sender, EventArgs e)
    {
        // Passes the general panel's change on to the base class's handler.
        OnVersanddienstleisterChanged();
    }

    private void GenerelDataControl_ShipperAccountTypeChanged(object sender, EventArgs e)
    {
        OnShipperAccountTypeChanged();
    }

    private void btnOpenEkpManagement_Click(object sender, EventArgs e)
    {
        // A key of 0 means the account has not been saved yet, so there is no key to hand to the
        // EKP command.
        if (DataSource.Model is cylatroShipperaccount saveDummy && saveDummy.kShipperAccount == 0)
        {
            var result = this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(CYLATROShippingResources.ShipperManagement_DhlGkvApi4ShipperAccountControl_btnOpenEkpManagement_SaveAccount_Message_Text, null, MessageBoxButton.OkCancel, MessageBoxIcon.Information, false);
            if (result == DialogResult.OK)
            {
                // If the user cancels or validation fails, nothing is saved and the command is not
                // invoked.
                if (ValidateVm())
                {
                    DataSource.WriteValuesBackToModel();
                    ((ICanSaveInDb)DataSource.Model).Save();
                    // Reads kShipperAccount again after Save, so the command gets whatever key the
                    // save left on the model.
                    DataSource.OpenDhlEkpManagementCommand?.Invoke(saveDummy.kShipperAccount);
                }
            }
        }
        else
            DataSource.OpenDhlEkpManagementCommand?.Invoke(DataSource.Model.Id);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShipperAccountViewModel DataSource
    {
        // The general panel holds the shared view model, so it is read back from there.
        get => _generelDataControl.DataSource;
        set
        {
            _generelDataControl.DataSource = value;
            // The bank panel gets only the nested bank view model, while the other two panels get
            // the whole view model.
            _bankAccountControl.DataSource = value.BankAccountViewModel;
            _selectShipperAddressControl.DataSource = value;
        }
    }

    public void InitializeLocalizations()
    {
        gbEkpManagement.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi4ShipperAccountControl_gbEkpManagement_Text;
        btnOpenEkpManagement.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi4ShipperAccountControl_btnOpenEkpManagement_Text;
        lblDhlNewCustomerInformationLinkLabel.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi4DhlNewCustomerInformation;
    }
}
