/*
 * Looks up shipping methods whose kShippingServiceProviderType is 6 and, if any exist, returns an
 * action that shows a warning listing their names. Only the existence test runs inside Run. The
 * action queries the list again when invoked, so it reflects the data at that moment; it may find
 * none and still show the message with an empty name list.
 */
using prireTec.classes.solsaTec;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Classes.Startup.Hooks;

internal class UpsOldAuthentificationUserPasswordCheck : IStartupHook
{
   public Action Run()
   {
      var oShippingAgentList = cylatroVersandartList.FindAll().Where(item => item.kShippingServiceProviderType == 6);
      if (oShippingAgentList.Any())
      {
         return () =>
                {
                   var oShippingAgentList = cylatroVersandartList.FindAll().Where(item => item.kShippingServiceProviderType == 6);
                   var shippingAgents = string.Empty;
                   // Each name is preceded by a line break, so entries A and B yield NewLine, A,
                   // NewLine, B.
                   foreach (var shippingAgent in oShippingAgentList)
                   {
                      shippingAgents += Environment.NewLine;
                      shippingAgents += shippingAgent.cName;
                   }

                   var message = string.Format(CYLATROShippingResources.ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Message, Environment.NewLine, shippingAgents);
                   
                   // A fixed auto-hide key and the SameMessage mode are passed to the message
                   // service along with the text.
                   DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message, CYLATROShippingResources.ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Title, MessageBoxButton.Ok, MessageBoxIcon.Warning, DialogResult.Ok, MessageBoxAutoHideMode.SameMessage, new MessageBoxAutoHideKey("UpsOldAuthentificationUserPasswordCheck_HideKey"));
                };
      }
      return () => {};
   }

   public bool StartWithWorker => false;
   public int SortOrder => 1;
}
