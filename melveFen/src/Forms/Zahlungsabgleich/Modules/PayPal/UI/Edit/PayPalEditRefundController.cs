/*
 * Shows the refund edit dialog for an outgoing payment on a PayPal account. Run builds the data
 * source from the payment, hands it to the private constructor and reports whether the dialog
 * closed with OK. The form's open-dashboard action opens the PayPal activity page of the
 * referenced transaction ID in the default browser.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Edit;

internal sealed class PayPalEditRefundController : DialogControllerAsync<PayPalEditRefundController, PayPalEditRefundForm, PayPalEditRefundDataSource>
{
	private readonly PayPalEditRefundDataSource _dataSource;

	private readonly PayPalKonto _konto;

	/// <summary>
	/// This parameterless constructor leaves the data source and account null; Run uses the private
	/// constructor, which sets both.
	/// </summary>
	public PayPalEditRefundController()
	{
	}

	private PayPalEditRefundController(IWin32Window parentForm, PayPalEditRefundDataSource dataSource, PayPalKonto konto)
	{
		_dataSource = dataSource;
		_konto = konto;
		ParentForm = parentForm;
	}

	internal static bool Run(IWin32Window parentForm, IZahlungsabgleichZahlungsausgang zahlungsausgang, PayPalKonto konto)
	{
		PayPalEditRefundDataSource dataSource = new PayPalEditRefundDataSource(zahlungsausgang);
		return new PayPalEditRefundController(parentForm, dataSource, konto).ShowDialog() == DialogResult.OK;
	}

	protected override PayPalEditRefundDataSource CreateDatasource()
	{
		return _dataSource;
	}

	protected override PayPalEditRefundForm CreateForm()
	{
		PayPalEditRefundForm payPalEditRefundForm = new PayPalEditRefundForm();
		payPalEditRefundForm.ActionOpenDashboard.Run += ActionOpenDashboard_Run;
		return payPalEditRefundForm;
	}

	private void ActionOpenDashboard_Run(object sender, EventArgs e)
	{
		try
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = "https://www.paypal.com/myaccount/activities/details/" + _dataSource.ReferenzTransactionId,
				UseShellExecute = true
			});
		}
		catch (Exception ex)
		{
			// A failed browser start is shown as an error message instead of escaping the action
			// handler.
			this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex, "Browser konnte nicht geöffnet werden", ex.Message);
		}
	}
}
