/*
 * Settings control for a DHL shipper account that combines general-data, bank-account and
 * shipper-address sub-controls around one ShipperAccountViewModel. Setting DataSource hands the
 * view model, or its bank-account part, to each sub-control, and validation needs all three to
 * pass. The EKP button forwards to the view model's command, first offering to save an account
 * that has no stored key yet.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using prireTec.classes.solsaTec;
using prireTec.classes.Interfaces;
using CYLATRO.Wawi.Contracts;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.Collections.Generic;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL
{
	public partial class DhlGkvApi3ShipperAccountControl : Base.ShipperAccountControlBase, ILocalizable
	{
		public DhlGkvApi3ShipperAccountControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the resource texts overwrite the designer texts.
			InitializeLocalizations();
		}

		/// <summary>
		/// The list is built before All runs, so every sub-control validates and shows its own
		/// errors even when an earlier one fails.
		/// </summary>
		public override bool ValidateVm() => 
			new List<bool>() { _bankAccountControl.ValidateVm(), _generelDataControl.ValidateVm(), _selectShipperAddressControl.ValidateVm() }.All(a => a);

		private void DhlNewCustomerInformationLinkLabel_LinkClicked(object sender, EventArgs e) => Process.Start(new ProcessStartInfo
		{
			FileName = CYLATROShippingResources.ShipperManagement_DhlGkvApi3DhlNewCustomerInformation_Link,
			UseShellExecute = true,
		});

		private void GenerelDataControl_VersanddienstleisterChanged(object sender, EventArgs e) => OnVersanddienstleisterChanged();

		private void GenerelDataControl_ShipperAccountTypeChanged(object sender, EventArgs e) => OnShipperAccountTypeChanged();

		private void btnOpenEkpManagement_Click(object sender, EventArgs e)
		{
			// A kShipperAccount of 0 marks an account not yet stored, so the user is asked to save
			// it first; answering No or failing validation leaves everything unchanged.
			if (DataSource.Model is cylatroShipperaccount cylatroShipperaccount && cylatroShipperaccount.kShipperAccount == 0)
			{
				var result = this.GetDependencyResolver().GetInstance<IMessageWindowService>()
						   .ShowMessage(CYLATROShippingResources.ShipperManagement_DhlGkvApi3ShipperAccountControl_btnOpenEkpManagement_SaveAccount_Message_Text,
										null,
										CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
										CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question,
										false);

				if (result == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes && ValidateVm())
				{
					// Edits are written back to the model before Save so the stored record holds
					// them; the command then gets kShipperAccount as read after saving.
					DataSource.WriteValuesBackToModel();
					((ICanSaveInDb)DataSource.Model).Save();
					DataSource.OpenDhlEkpManagementCommand?.Invoke(cylatroShipperaccount.kShipperAccount);
				}
			}
			else
			{
				DataSource.OpenDhlEkpManagementCommand?.Invoke(DataSource.Model.Id);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ShipperAccountViewModel DataSource
		{
			// No own field: the general-data control holds the view model, and the setter needs a
			// non-null value because it reads BankAccountViewModel.
			get => _generelDataControl.DataSource;
			set
			{
				_generelDataControl.DataSource = value;
				_bankAccountControl.DataSource = value.BankAccountViewModel;

				_selectShipperAddressControl.DataSource = value;
			}
		}

		/// <summary>
		/// The link label keeps the designer's LinkArea (start 217, length 4), so a localized text
		/// must put its link word at those character positions.
		/// </summary>
		public void InitializeLocalizations()
		{
			gbEkpManagement.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi3ShipperAccountControl_gbEkpManagement_Text;
			btnOpenEkpManagement.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi3ShipperAccountControl_btnOpenEkpManagement_Text;

			//Neukunden Information
			lblDhlNewCustomerInformationLinkLabel.Text = CYLATROShippingResources.ShipperManagement_DhlGkvApi3DhlNewCustomerInformation;
		}
	}
}
