/*
 * Startup hook that checks for a broken WAWI OAuth connection and, if found, shows a warning. The
 * returned action asks the OAuth service for all token statuses and takes the first entry with Id
 * "WAWI" that is not valid. It shows a warning box only for the Invalid or Revoked codes. Any
 * exception, including one from waiting on the async call, is caught and written to Trace instead
 * of reaching the caller.
 */
using System;
using System.Diagnostics;
using System.Linq;

using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.Startup.Hooks;

/// <summary>
/// Prüft nach dem Start, ob die OAuth-Verknüpfung zu WAWI gestört ist (Status
/// Invalid oder Revoked) und zeigt einen Hinweis.
/// Läuft ohne Worker am Ende der SortOrder.
/// </summary>
internal class OAuthValidierung : IStartupHook
{
	public bool StartWithWorker => false;

	public int SortOrder => int.MaxValue;

	public Action Run()
	{
		return (Action) (() =>
		{
			try
			{
				// .Result blocks until the status list arrives; a faulted task throws an
				// AggregateException, which the catch below logs.
				OAuthTokenStatus oAuthTokenStatus = this.GetDependencyResolver().GetInstance<IOAuthService>().GetTokenStatusAsync().Result.FirstOrDefault<OAuthTokenStatus>((Func<OAuthTokenStatus, bool>) (status => status.Id == "WAWI" && !status.IsValid));
				// No WAWI entry, or only a valid one, means there is nothing to report.
				if (oAuthTokenStatus == null)
					return;
				// Status codes other than Invalid and Revoked fall through without a message.
				switch (oAuthTokenStatus.TokenStatus)
				{
					case OAuthTokenStatusCode.Invalid:
						this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Die Verbindung zu Ihrem CYLATRO-Kundenkonto ist gestört.\r\n\r\nWechseln Sie in die Lizenzverwaltung unter Hilfe/Lizenzen und erneuern Sie so bald wie möglich die Verknüpfung zu Ihrem CYLATRO-Kundenkonto. Ansonsten ist die Nutzung Ihrer lizenzierten Produkte nicht mehr möglich!", (string) null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
						break;
					case OAuthTokenStatusCode.Revoked:
						this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Die Verbindung zu Ihrem CYLATRO-Kundenkonto wurde unterbrochen.\r\n\r\nWechseln Sie in die Lizenzverwaltung unter Hilfe/Lizenzen und erneuern Sie so bald wie möglich die Verknüpfung zu Ihrem CYLATRO-Kundenkonto. Ansonsten ist die Nutzung Ihrer lizenzierten Produkte nicht mehr möglich!", (string) null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
						break;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine($"[StartupHook] [OAuthValidierung] Fehler: {ex}");
			}
		});
	}
}
